// Stand-in for Unity UI (uGUI): Graphic, Image, Selectable, Button and Slider keep their state; nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        private CanvasRenderer _canvasRenderer;

        public Color color { get; set; } = Color.white;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public CanvasRenderer canvasRenderer
        {
            get
            {
                if (_canvasRenderer == null)
                {
                    _canvasRenderer = GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();
                }
                return _canvasRenderer;
            }
        }

        /// <summary>No tween: the target alpha is set on the canvas renderer at once.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            canvasRenderer.SetAlpha(alpha);
        }

        public virtual void SetNativeSize()
        {
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        /// <summary>
        /// Unity's Image clamps fillAmount to 0..1 when it is set; this stub keeps any value, so
        /// 1.5 reads back as 1.5.
        /// </summary>
        public float fillAmount { get; set; } = 1.0f;

        /// <summary>The rect takes the sprite's size.</summary>
        public override void SetNativeSize()
        {
            // Unity also divides the rect by the sprite's pixels per unit and sets anchorMax to
            // anchorMin; this stub copies the rect's size and leaves the anchors alone.
            if (sprite != null && rectTransform != null)
            {
                rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
            }
        }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent _onClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return _onClick; }
            set { _onClick = value; }
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        private float _value;
        private SliderEvent _onValueChanged = new SliderEvent();

        /// <summary>
        /// Unlike Unity's Slider, changing a bound here does not re-clamp value or fire
        /// onValueChanged.
        /// </summary>
        public float minValue { get; set; } = 0.0f;
        public float maxValue { get; set; } = 1.0f;

        public SliderEvent onValueChanged
        {
            get { return _onValueChanged; }
            set { _onValueChanged = value; }
        }

        /// <summary>Clamped to minValue..maxValue; a change fires onValueChanged, as in Unity.</summary>
        public float value
        {
            get { return _value; }
            set
            {
                float clamped = Mathf.Clamp(value, minValue, maxValue);
                if (clamped == _value)
                {
                    return;
                }
                _value = clamped;
                _onValueChanged.Invoke(clamped);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
