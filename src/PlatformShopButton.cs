using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Button that goes behind the current PC/Mobile shop UI background and receive short and long press events.
/// This button needs to go behind the background for the Mobile shop panel, because in order to receive the color change when user press down, it need to use
/// the IEventSystem interfaces.
/// </summary>
public class PlatformShopButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler {
    /// <summary>
    /// Short press event. The short press event is triggered when users pressed the button within a very short time. The timer to check for short (long) press will start after users pressed the butotn.
    /// </summary>
    public UnityAction OnShortClick;

    /// <summary>
    /// Long press event.
    /// </summary>
    public UnityAction OnLongPress;

    /// <summary>
    /// Null when no Image sits on this GameObject; the color helpers then do nothing, but press
    /// events still fire.
    /// </summary>
    private Image _imgButton;

    private bool _pointerDown;
    private bool _triggeredLongPress;
    private bool _triggeredShortPress;

    private float _pressTimer;
    private readonly float _kLongPressDuration = 1.0f;

    private void Awake() {
        _imgButton = GetComponent<Image>();
    }
    
    private void Update() {
        // Check if the press is valid. If the short press or long press has already been triggered, we won't check the next frame.
        if (!_pointerDown || _triggeredShortPress || _triggeredLongPress) {
            return;
        }
        
        _pressTimer += Time.deltaTime;
        
        // Check for long press.
        if (_pressTimer > _kLongPressDuration) {
            // Clearing _pointerDown makes the later pointer up skip the short press, so one press
            // raises at most one event.
            _pointerDown = false;
            _triggeredLongPress = true;
            ChangeToNormalColor();
            if (OnLongPress != null) {
                OnLongPress();
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData) {
        // Each new press resets the timer and both flags, re-arming detection after a previous
        // short or long press.
        _pressTimer = 0;
        _pointerDown = true;
        _triggeredLongPress = false;
        _triggeredShortPress = false;

        ChangeToPressedColor();
    }

    public void OnPointerUp(PointerEventData eventData) {
        // Check for short press.
        if (_pointerDown && !_triggeredLongPress && !_triggeredShortPress) {
            _pointerDown = false;
            _triggeredShortPress = true;
            ChangeToNormalColor();
            if (OnShortClick != null) {
                OnShortClick();    
            }
        }
    }

    public void OnPointerExit(PointerEventData eventData) {
        // The reason for checking if short press of long press has bee triggered is because on some devices, after pointer up, 
        // there can possibly be another exit call. We don't want to change the color again or call the Exit method again.
        if (!_triggeredLongPress && !_triggeredShortPress) {
            _pointerDown = false;
            ChangeToNormalColor();
        }
    }

    private void ChangeToNormalColor() {
        if (_imgButton != null) {
            _imgButton.color = Color.white;
        }
    }

    private void ChangeToPressedColor() {
        if (_imgButton != null) {
            // A light gray tint multiplies the sprite colors, dimming the button while held.
            _imgButton.color = new Color32(200, 200, 200, 255);
        }
    }
}
