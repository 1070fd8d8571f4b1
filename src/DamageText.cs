/*
 * A pooled floating damage number that pops up with a scale-up when taken from the pool. It then
 * flies along a randomized horizontal direction while its height follows a ballistic arc under a
 * fixed gravity of 20. Each frame Update advances a shared elapsed time, which drives the
 * position, turns the text to match the game camera, and starts a shrink-and-fade once the apex
 * plus a per-type buffer has passed. Callers set DamageType, Damage, Direction and both speeds
 * before OnUsed, which reads them to pick colour, size, direction and timing. The object goes back
 * to the pool when it drops below world height zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Common;

[RequireComponent(typeof(ObjectPoolEntry))]
public class DamageText : ObjectPoolEntry
{
    [HideInInspector]
    public HealthType DamageType;
    [HideInInspector]
    public int Damage;
    [HideInInspector]
    public Vector3 Direction;
    [HideInInspector]
    public float HorizontalSpeed;
    [HideInInspector]
    public float VerticalSpeed;

    protected override void Awake()
    {
        base.Awake();

        _text = GetComponentInChildren<TMPro.TextMeshPro>();
    }

    private void Update()
    {
        // Elapsed time since OnUsed; the height is rebuilt from it every frame instead of being
        // accumulated.
        _timeElapsed += Time.deltaTime;

        UpdatePosition();
        LookCamera();

        CheckScaleDown();
        CheckDestruction();
    }
    
    public override void OnUsed(Transform parent)
    {
        base.OnUsed(parent);

        _timeElapsed = 0.0f;
        _currentScale = 1.0f;
        _down = false;
        // The launch height anchors the arc, so any outside change to y is overwritten on the next
        // frame.
        _initialPosition = _transform.position;
        _flyingDirection = CalculateFlyingDirection();
        _displayDuration = CalculateDisplayDuration();

        if (_text != null)
        {
            _text.color = GetTextColor();
            _text.fontSize = GetFontSize();
            _text.SetText(Damage.ToString());
        }

        StartCoroutine(ScaleUpEffect());
    }

    private void UpdatePosition()
    {
        // Horizontal motion is added per frame at HorizontalSpeed units per second, while height
        // uses y0 + V*t - g*t²/2; e.g. V = 10 peaks 2.5 above the start at t = 0.5 s and is back
        // at the start height at t = 1 s.
        Vector3 horizontalMovement = _flyingDirection * (HorizontalSpeed * Time.deltaTime);
        Vector3 newPosition = _transform.position + horizontalMovement;

        float verticalMovement = VerticalSpeed * _timeElapsed;
        float gravityOffset = _kGravity * 0.5f * _timeElapsed * _timeElapsed;

        newPosition.y = verticalMovement - gravityOffset + _initialPosition.y;
        _transform.position = newPosition;
    }

    private void LookCamera()
    {
        GameObject theCameraObject = CoreManager.Instance.GameCameraObject;
        if (theCameraObject == null)
        {
            return;
        }

        // Copying the camera rotation keeps the text plane parallel to the view; with no camera
        // object the rotation is left as it is.
        _transform.rotation = theCameraObject.transform.rotation;
    }

    private Vector3 CalculateFlyingDirection()
    {
        // Rotates the given direction by a random yaw of up to 55 degrees either way about world
        // up; a zero Direction normalizes to zero, so the text then only moves vertically.
        float randomAngle = Random.Range(_kMinRandomAngle, _kMaxRandomAngle);
        Quaternion quaternion = Quaternion.AngleAxis(randomAngle, Vector3.up);

        return quaternion * Direction.normalized;
    }

    private float CalculateDisplayDuration()
    {
        // Time to apex V/g plus the per-type buffer; e.g. V = 10 with the default 0.2 s buffer
        // gives 0.7 s before the fade begins.
        return Mathf.Max(0.0f, (VerticalSpeed / _kGravity) + GetHighestBufferTime());
    }

    private float CalculateExtinctionDuration()
    {
        // 2V/g is when the arc returns to launch height; the fade covers what is left of that time
        // plus 0.1 s, e.g. 1.0 - 0.7 + 0.1 = 0.4 s for the example above.
        float duration = (VerticalSpeed / _kGravity) * 2.0f;
        return Mathf.Max(0.0f, duration - _displayDuration + 0.1f);
    }

    private void CheckDestruction()
    {
        if (_transform == null)
        {
            return;
        }

        // Recycling depends on world y below zero, not on the launch height, so text spawned below
        // zero goes back to the pool almost at once.
        if (_transform.position.y < 0.0f)
        {
            ObjectPoolManager.Instance.ReturnGameObject(gameObject);
        }
    }

    private void CheckScaleDown()
    {
        if (_down)
        {
            return;
        }

        if (_timeElapsed > _displayDuration)
        {
            // The flag makes the switch happen once; StopAllCoroutines ends a scale-up still in
            // progress so the two effects do not both write localScale.
            _down = true;

            StopAllCoroutines();
            StartCoroutine(ScaleDownEffect());
        }
    }

    private IEnumerator ScaleUpEffect()
    {
        if (_transform == null)
        {
            yield break;
        }

        const float StartScale = 0.5f;
        const float ExpandScale = 2.3f;
        float expandDuration = GetExpandDuration();
        float ratio = 0.0f;

        while (ratio < 1.0f)
        {
            // Ratio grows by deltaTime / duration each frame; Lerp clamps any overshoot, and the
            // lines after the loop snap the scale to exactly 2.3.
            ratio += Time.deltaTime * (1.0f / expandDuration);
            _currentScale = Mathf.Lerp(StartScale, ExpandScale, ratio);
            _transform.localScale = Vector3.one * _currentScale;

            yield return null;
        }

        _currentScale = ExpandScale;
        _transform.localScale = Vector3.one * _currentScale;
    }

    private IEnumerator ScaleDownEffect()
    {
        if (_transform == null)
        {
            yield break;
        }
        
        if (_text == null)
        {
            yield break;
        }

        // The colour is captured once so that only alpha changes during the fade.
        Color color = _text.color;

        const float ContractScale = 1.0f;
        float contractTime = CalculateExtinctionDuration();
        float ratio = 0.0f;

        while (ratio < 1.0f)
        {
            ratio += Time.deltaTime * (1.0f / contractTime);
            // Lerping from the current scale closes a growing fraction of the remaining gap each
            // frame, reaching 1.0 when ratio reaches 1.
            _currentScale = Mathf.Lerp(_currentScale, ContractScale, ratio);
            _transform.localScale = Vector3.one * _currentScale;

            // Alpha falls linearly from 1 to 0, whatever the starting alpha was.
            float alpha = Mathf.Lerp(1.0f, 0.0f, ratio);
            _text.color = new Color(color.r, color.g, color.b, alpha);

            yield return null;
        }

        _currentScale = ContractScale;
        _transform.localScale = Vector3.one * _currentScale;
    }

    private float GetExpandDuration()
    {
        // Scale-up time per damage type; poison and flame grow fastest.
        switch (DamageType)
        {
            case HealthType.Damage_Explosion:
                {
                    return 0.39f;
                }
            case HealthType.Damage_Poison:
            case HealthType.Damage_Flame:
                {
                    return 0.25f;
                }
            default:
                {
                    return 0.35f;
                }
        }
    }

    private float GetHighestBufferTime()
    {
        // Extra seconds the text lingers past the apex before it starts to fade.
        switch (DamageType)
        {
            case HealthType.Damage_Explosion:
                {
                    return 0.30f;
                }
            case HealthType.Damage_Poison:
            case HealthType.Damage_Flame:
                {
                    return 0.3f;
                }
            default:
                {
                    return 0.2f;
                }
        }
    }

    private Color GetTextColor()
    {
        switch (DamageType)
        {
            case HealthType.Damage_Explosion:
                {
                    // Fixed colours per type; any unlisted type is white.
                    return new Color32(255, 197, 071, 255);
                }
            case HealthType.Damage_Flame:
                {
                    return new Color32(251, 041, 041, 255);
                }
            case HealthType.Damage_Poison:
                {
                    return new Color32(179, 071, 236, 255);
                }
            default:
                {
                    return Color.white;
                }
        }
    }

    private float GetFontSize()
    {
        // Explosion damage uses the larger font; every other type uses 12.
        switch (DamageType)
        {
            case HealthType.Damage_Explosion:
                {
                    return 18;
                }
            case HealthType.Damage_Poison:
            case HealthType.Damage_Flame:
                {
                    return 12;
                }
            default:
                {
                    return 12;
                }
        }
    }

    private TMPro.TextMeshPro _text;
    private float _timeElapsed = 0.0f;
    /// <summary>
    /// Both coroutines share this value, so the fade starts from whatever scale the pop-up had
    /// reached.
    /// </summary>
    private float _currentScale = 0.0f;
    /// <summary>
    /// Set once the fade starts; OnUsed clears it so a reused instance can fade again.
    /// </summary>
    private bool _down = false;
    
    private Vector3 _initialPosition = Vector3.zero;
    private Vector3 _flyingDirection = Vector3.zero;
    private float _displayDuration = 0.0f;

    /// <summary>
    /// Gravity in units per second squared, used by both the arc and the timing formulas.
    /// </summary>
    private readonly float _kGravity = 20.0f;
    private readonly float _kMinRandomAngle = -55.0f;
    private readonly float _kMaxRandomAngle = 55.0f;
}
