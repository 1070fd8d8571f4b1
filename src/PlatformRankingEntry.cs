/*
 * Renders one row of a ranking list when the row is taken from the pool. OnUsed reads Mine,
 * UserID, Ranking and Score only at that point, so the caller sets them beforehand. It writes the
 * rank and user text and the score with a sprite tag, then picks the background sprite for the
 * player's own row or for others. The selection and pointer handlers are empty, so rows do not
 * react to input.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using TMPro;
using System.Text;

public class PlatformRankingEntry : SelectionEntry, IPointerDownHandler, IPointerClickHandler
{
    public Sprite       MySprite;
    public Sprite       OthersSprite;

    [HideInInspector]
    public bool         Mine;
    [HideInInspector]
    public string       UserID;
	[HideInInspector]
    public int          Ranking;
	[HideInInspector]
	public int 			Score;

    Image               _imgBackground;
    TextMeshProUGUI     _txtRanking;
	TextMeshProUGUI     _txtViewerCount;
	
	protected override void Awake()
	{
		base.Awake();

        _imgBackground = GetComponent<Image>();

        Transform trRanking = transform.Find("Ranking");
        if (trRanking != null)
        {
            _txtRanking = trRanking.GetComponent<TextMeshProUGUI>();
        }

		Transform trViewerCount = transform.Find("Viewer Count");
		if (trViewerCount != null)
		{
			_txtViewerCount = trViewerCount.GetComponent<TextMeshProUGUI>();
		}
	}
	
	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);

        StringBuilder sb = ResourceManager.Instance.StringBuilder;
        // Without the shared builder, neither the texts nor the background are updated.
        if (sb == null)
        {
            return;
        }
        
        if (_txtRanking != null)
        {
            string rankingColor = Mine ? "#000000" : "#ffffff";
            sb.Length = 0;
            // Ranking is zero-based, so Ranking 0 shows as "#1". The user ID is drawn two points
            // smaller, in black on the player's own row and white on others.
            sb.AppendFormat("#{0:N0} <size=-2><color={1}>{2}</color></size>", Ranking + 1, rankingColor, UserID);
            _txtRanking.SetText(sb.ToString());
        }

		if (_txtViewerCount != null)
        {
			sb.Length = 0;
			sb.AppendFormat("<sprite=12>{0:N0}", Score);
			_txtViewerCount.SetText(sb.ToString());
            _txtViewerCount.color = Mine ? Color.black : Color.white;
		}

        if (_imgBackground != null)
        {
            if (Mine == true)
            {
                _imgBackground.sprite = MySprite;
            }
            else
            {
                _imgBackground.sprite = OthersSprite;
            }
        }
    }

	public override void OnSelected()
	{
	}

	public override void OnDeselected()
	{
	}

	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerClick(PointerEventData eventData)
	{
	}
}
