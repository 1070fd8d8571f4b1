// Stand-in for Unity's RectTransform and RectTransformUtility: a size around a pivot, and an overlay canvas's screen-to-local conversion.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100.0f, 100.0f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        /// <summary>Anchors are not modelled: the rect is sizeDelta around the pivot.</summary>
        public Rect rect
        {
            get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); }
        }
    }

    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

        /// <summary>
        /// For an overlay canvas (a null camera) the screen is the canvas plane: the point is taken
        /// into the rect's local space, whose origin is the rect's centre.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (rect == null || cam != null)
            {
                return false;
            }
            localPoint = rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z));
            return true;
        }
    }
}
