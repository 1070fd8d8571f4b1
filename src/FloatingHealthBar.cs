/*
 * A pooled health bar that follows a world-space owner on the 3D canvas and reacts to that owner's
 * health and death events. Owner must be set before OnUsed, because OnUsed subscribes through the
 * EventController cached by the Owner setter, and OnReturnToObjectPool unsubscribes through the
 * same cached reference. A health update resizes the bar and shows it, and after 2 seconds with no
 * update it hides again. A death empties the bar and returns the object to the pool 2 seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
[RequireComponent(typeof(ObjectPoolEntry))]
public class FloatingHealthBar : ObjectPoolEntry
{    
    private float _healthGaugeMaxWidth;
    private GameObject _owner;
    private Transform _trOwner; // _owner.transform
    private EventController _ecOwner; // _owner.GetComponent<EventController>

    private RectTransform _rttr;
    private RectTransform _rttrHealth;
    private RectTransform _rttrBorder;

    private Image _bar;
    private Image _border;
    
    private bool _appeared = false;
    private bool _reservedDestroy = false;
    private float _idleTimeElapsed = 0.0f;

    [HideInInspector]
    public Vector2 Offset = new Vector2(0.0f, 50.0f);

    public GameObject Owner
    {
        get
        { 
            return _owner; 
        }

        set
        { 
            _owner = value;
            // Cached for LateUpdate and the subscription code; changing Owner while subscribed
            // leaves the listeners on the old controller.
            _trOwner = (_owner != null) ? _owner.transform : null;
            _ecOwner = (_owner != null) ? _owner.GetComponent<EventController>() : null;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        _rttr = _transform as RectTransform;
        _rttrHealth = _rttr.Find("Bar") as RectTransform;
        _rttrBorder = _rttr.Find("Border") as RectTransform;

        if(_rttrHealth != null)
        {
            _bar = _rttrHealth.GetComponent<Image>();
        }

        if(_rttrBorder != null)
        {
            _border = _rttrBorder.GetComponent<Image>();
        }

        // The bar's width at Awake is treated as the full-health width and scaled from there.
        _healthGaugeMaxWidth = _rttrHealth.rect.width;
    }

    private void Update()
    {
        if (!_appeared)
        {
            return;
        }

        _idleTimeElapsed += Time.deltaTime;
        // The timer counts seconds since the last event, and every event resets it to zero.
        if(_idleTimeElapsed > 2.0f)
        {
            _idleTimeElapsed = 0.0f;

            if(_reservedDestroy)
            {
                ObjectPoolManager.Instance.ReturnGameObject(gameObject);
            }
            else
            {
                HideBar();
            }
        }
    }

    private void LateUpdate()
    {
        if(_rttr == null)
        {
            return;
        }

        if(Owner == null || _trOwner == null)
        {
            Debug.LogError("Owner is Null 2");
            return;
        }

        RectTransform canvasRectTr = UIManager.Instance.RttrCanvas3D;
        if (canvasRectTr == null)
        {
            return;
        }

        Vector2 screenPosition = RectTransformUtility.WorldToScreenPoint(Camera.main, _trOwner.position);
        Vector2 uiPosition;
        // Projects the owner through Camera.main and converts into canvas-local space with a null
        // camera, which is the form RectTransformUtility uses for an overlay canvas. Offset then
        // lifts the bar, by 50 units by default.
        if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRectTr, screenPosition, null, out uiPosition))
        {
            return;
        }

        _rttr.localPosition = uiPosition + Offset; 
    }

    public override void OnUsed(Transform parent)
    {
        base.OnUsed(parent);

        _appeared = false;
        _reservedDestroy = false;
        _idleTimeElapsed = 0.0f;
        HideBar();

        if (_ecOwner != null)
        {
            _ecOwner.AddListener<EvntInternalDead>(OnEvent);
            _ecOwner.AddListener<EvntInternalUpdateHealth>(OnEvent);
        }
    }
    
    public override void OnReturnToObjectPool()
    {
        base.OnReturnToObjectPool();

        if(_rttrHealth != null)
        {
            // Restores full width so a reused bar does not start at the previous owner's health.
            _rttrHealth.sizeDelta = new Vector2(_healthGaugeMaxWidth, _rttrHealth.rect.height);
        }

        if (_ecOwner != null)
        {
            _ecOwner.RemoveListener<EvntInternalDead>(OnEvent);
            _ecOwner.RemoveListener<EvntInternalUpdateHealth>(OnEvent);
        }
    }

    private void ShowBar()
    {
        if(_bar != null)
        {
            _bar.enabled = true;
        }

        if(_border != null)
        {
            _border.enabled = true;
        }

        _appeared = true;
    }

    private void HideBar()
    {
        if(_bar != null)
        {
            _bar.enabled = false;
        }

        if(_border != null)
        {
            _border.enabled = false;
        }

        _appeared = false;
    }

    private void OnEvent(EvntInternalDead e)
    {
        if(_rttrHealth != null)
        {
            // Empties the gauge and marks the bar for return to the pool at the next 2-second
            // timeout.
            _rttrHealth.sizeDelta = new Vector2(0.0f, _rttrHealth.rect.height);
        }

        _idleTimeElapsed = 0.0f;
        _reservedDestroy = true;

        ShowBar();
    }

    private void OnEvent(EvntInternalUpdateHealth e)
    {
        if (_rttrHealth == null)
        {
            return;
        }

        // The ratio is clamped to 0..1; e.g. 30 of 120 health on a 100-wide bar gives width 25,
        // and health above the maximum stays at full width.
        float healthGaugeRatio = Mathf.Clamp01((float)e.Health / e.MaxHealth);
        float healthGaugeWidth = _healthGaugeMaxWidth * healthGaugeRatio;

        _rttrHealth.sizeDelta = new Vector2(healthGaugeWidth, _rttrHealth.rect.height);

        _idleTimeElapsed = 0.0f;

        ShowBar();
    }
}
