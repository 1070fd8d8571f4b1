// Stand-in for Unity's physics components: Rigidbody, Collider, BoxCollider and WheelCollider hold state only; there is no simulation, collisions and triggers come from whoever drives the frame.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse,
        VelocityChange,
    }

    public sealed class Rigidbody : Component
    {
        public float mass = 1.0f;
        public Vector3 velocity;
        public bool isKinematic;
        public bool detectCollisions = true;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        /// <summary>Changes the velocity as one physics step of the given force would; no torque is modelled.</summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            switch (mode)
            {
            case ForceMode.Force:
                velocity = velocity + force * (Time.fixedDeltaTime / mass);
                break;
            case ForceMode.Acceleration:
                velocity = velocity + force * Time.fixedDeltaTime;
                break;
            case ForceMode.Impulse:
                velocity = velocity + force * (1.0f / mass);
                break;
            case ForceMode.VelocityChange:
                velocity = velocity + force;
                break;
            }
        }

        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
        {
            AddForce(force, mode);
        }

        /// <summary>The closest point on the bounds of its box colliders; its own position when it has none.</summary>
        public Vector3 ClosestPointOnBounds(Vector3 point)
        {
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
        public float extremumSlip;
        public float extremumValue;
        public float asymptoteSlip;
        public float asymptoteValue;
        public float stiffness;
    }

    public sealed class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float mass = 20.0f;
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { extremumSlip = 0.4f, extremumValue = 1.0f, asymptoteSlip = 0.8f, asymptoteValue = 0.5f, stiffness = 1.0f };
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { extremumSlip = 0.2f, extremumValue = 1.0f, asymptoteSlip = 0.5f, asymptoteValue = 0.75f, stiffness = 1.0f };
    }

    public struct LayerMask
    {
        private static string[] _names;

        public int value;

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
