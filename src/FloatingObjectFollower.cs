/*
 * Keeps a UI element over a world position in each LateUpdate: the player vehicle when
 * FollowPlayer is set, otherwise Target, and nothing when neither applies. The point is projected
 * through Camera.main into the parent canvas's local space, and Offset is added.
 */
using UnityEngine;

public class FloatingObjectFollower : MonoBehaviour
{
    public bool FollowPlayer = false;
    public GameObject Target = null;
    public Vector2 Offset = Vector2.zero;

    private void Awake()
    {
        _rttr = transform as RectTransform;

        var parentCanvas = _rttr.GetComponentInParent<Canvas>();
        // The nearest parent Canvas is resolved once in Awake, so moving the element to another
        // canvas later keeps the old reference.
        _rttrCanvas = parentCanvas.transform as RectTransform;
    }

    private void LateUpdate()
    {
        Vector3 targetPosition = Vector3.zero;

        if(FollowPlayer)
        {
            targetPosition = GameManager.Instance.GetVehiclePosition();
        }
        else if(Target != null)
        {
            targetPosition = Target.transform.position;
        }
        else
        {
            return;
        }

        Vector2 screenPosition = RectTransformUtility.WorldToScreenPoint(Camera.main, targetPosition);
        Vector2 uiPosition = Vector2.zero;
        if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(_rttrCanvas, screenPosition, null, out uiPosition))
        {
            return;
        }

        _rttr.localPosition = uiPosition + Offset;
    }
    
    RectTransform _rttr;
    protected RectTransform _rttrCanvas;
}
