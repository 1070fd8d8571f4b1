// Stand-in for Unity's physics components: Rigidbody, Collider, BoxCollider and WheelCollider hold state only; there is no simulation, collisions and triggers come from whoever drives the frame.
namespace UnityEngine
{
    public enum ForceMode
    {
        VelocityChange,
    }

    public sealed class Rigidbody : Component
    {
        public float mass = 1.0f;
        public Vector3 velocity;
        public bool isKinematic;
        public bool detectCollisions = true;

        /// <summary>Changes the velocity by the force, as ForceMode.VelocityChange does; no torque is modelled.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force;
        }

        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
        {
            AddForce(force, mode);
        }

        /// <summary>The closest point on the bounds of its box colliders; its own position when it has none.</summary>
        public Vector3 ClosestPointOnBounds(Vector3 point)
        {
            // Only the first BoxCollider found is used, even one on an inactive child, while Unity
            // takes the bounds of all the colliders attached to the body.
            BoxCollider box = GetComponentInChildren<BoxCollider>(true);
            if (box == null)
            {
                return transform.position;
            }
            Vector3 centre = box.transform.TransformPoint(box.center);
            Vector3 half = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f;
            return new Vector3(Mathf.Clamp(point.x, centre.x - half.x, centre.x + half.x),
                Mathf.Clamp(point.y, centre.y - half.y, centre.y + half.y),
                Mathf.Clamp(point.z, centre.z - half.z, centre.z + half.z));
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        public Rigidbody attachedRigidbody
        {
            get { return GetComponentInParent<Rigidbody>(); }
        }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
    }

    public struct WheelFrictionCurve
    {
        public float stiffness;
    }

    public sealed class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1.0f };
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1.0f };
    }

    public struct LayerMask
    {
        private static string[] _names;

        /// <summary>The layer's index in ProjectSettings/TagManager.asset; -1 for an unknown name.</summary>
        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(Names, layerName);
        }

        private static string[] Names
        {
            get
            {
                if (_names == null)
                {
                    _names = ReadLayers();
                }
                return _names;
            }
        }

        private static string[] ReadLayers()
        {
            System.Collections.Generic.List<string> layers = new System.Collections.Generic.List<string>();
            string path = System.IO.Path.Combine(System.AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset");
            bool inLayers = false;
            // The project file is read at first use, and when it is missing the exception comes
            // out of NameToLayer, while Unity only returns an index or -1.
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                if (line.Trim() == "layers:")
                {
                    inLayers = true;
                }
                else if (inLayers && line.StartsWith("  - "))
                {
                    layers.Add(line.Substring(4).Trim());
                }
                else if (inLayers && line.TrimEnd() == "  -")
                {
                    layers.Add("");
                }
                else if (inLayers)
                {
                    break;
                }
            }
            return layers.ToArray();
        }
    }

    /// <summary>Gizmos draw nothing here; the calls are accepted.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }
}
