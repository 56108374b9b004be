// Stand-in for the UnityEngine assembly: Unity is a whole engine and is not rebuilt here. This
// keeps a scene of named objects and their components, the transform and rotation maths, input
// state and the few components that the scripts in src/ call. The host (example/) makes the
// objects, sets the input and the frame time, and calls Awake, Start and Update itself.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Component> sComponents = new List<Component>();

        /// <summary>
        /// The first live component of type T, in the order the components were added.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return sComponents.OfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return sComponents.OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        /// <summary>
        /// Unlike Unity, objects and components stay in static lists until ClearScene, with no
        /// active or destroyed state.
        /// </summary>
        static readonly List<GameObject> sObjects = new List<GameObject>();
        readonly List<Component> mComponents = new List<Component>();

        public string name;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            sObjects.Add(this);
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only; Unity also reads a "/" in the name as a hierarchy path.
            return sObjects.FirstOrDefault(o => o.name == name);
        }

        /// <summary>
        /// Host only: forgets every object and component, as when a scene is unloaded.
        /// </summary>
        public static void ClearScene()
        {
            sObjects.Clear();
            sComponents.Clear();
        }

        public Component AddComponent(Type componentType)
        {
            // Unity calls Awake during AddComponent on an active object; this stub only creates
            // and records the component, and the host calls Awake later.
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            mComponents.Add(component);
            sComponents.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: setting it false does not stop the host's Send from calling Update,
        /// unlike Unity, which skips disabled behaviours.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>
    /// No parenting: world and local space are the same.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position { get { return localPosition; } set { localPosition = value; } }
        public Vector3 eulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value.x, value.y, value.z); } }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Translate(Vector3 translation)
        {
            localPosition = localPosition + localRotation * translation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            localPosition = point + q * (localPosition - point);
            localRotation = q * localRotation;
        }

        /// <summary>
        /// Turns the forward (z) axis toward the point, keeping world up as up.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            N.Vector3 f = N.Vector3.Normalize((worldPosition - localPosition).ToNumerics());
            N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
            N.Vector3 u = N.Vector3.Cross(f, r);
            N.Matrix4x4 m = new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
            localRotation = new Quaternion(N.Quaternion.CreateFromRotationMatrix(m));
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z)
        {
        }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }

        internal N.Vector3 ToNumerics()
        {
            return new N.Vector3(x, y, z);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return N.Vector3.Distance(a.ToNumerics(), b.ToNumerics());
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }
    }

    /// <summary>
    /// Unity's rotation: Euler angles in degrees apply z, then x, then y.
    /// </summary>
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        internal Quaternion(N.Quaternion q) : this(q.X, q.Y, q.Z, q.W)
        {
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        N.Quaternion ToNumerics()
        {
            return new N.Quaternion(x, y, z, w);
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            const float fRad = (float)(Math.PI / 180);
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * fRad, x * fRad, z * fRad));
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.ToNumerics()), angle * (float)(Math.PI / 180)));
        }

        /// <summary>
        /// Degrees, each 0 to 360, read back in the z, x, y order of Euler.
        /// </summary>
        public Vector3 eulerAngles
        {
            get
            {
                float m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                float m12 = 2 * (y * z - w * x), m20 = 2 * (x * z - w * y), m00 = 1 - 2 * (y * y + z * z);
                double dX = Math.Asin(Math.Max(-1, Math.Min(1, -m12)));
                double dY, dZ;
                if (Math.Abs(m12) < 0.9999f)
                {
                    dY = Math.Atan2(m02, m22);
                    dZ = Math.Atan2(m10, m11);
                }
                else
                {
                    dY = Math.Atan2(-m20, m00);
                    dZ = 0;
                }
                return new Vector3(Degrees(dX), Degrees(dY), Degrees(dZ));
            }
        }

        static float Degrees(double dRadians)
        {
            double d = dRadians * 180 / Math.PI % 360;
            return (float)(d < 0 ? d + 360 : d);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.ToNumerics() * b.ToNumerics());
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            return new Vector3(N.Vector3.Transform(v.ToNumerics(), q.ToNumerics()));
        }

        public override string ToString()
        {
            return string.Format("({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The screen is fixed at 1920 by 1080 here, where Unity uses the real screen and the
        /// camera's pixel rect.
        /// </summary>
        const float SCREEN_WIDTH = 1920;
        const float SCREEN_HEIGHT = 1080;

        public static Camera main { get { return FindObjectOfType<Camera>(); } }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / SCREEN_WIDTH, position.y / SCREEN_HEIGHT, position.z);
        }
    }

    /// <summary>
    /// Mouse and axis state that the host sets; a button reads as down on the first frame after it
    /// is pressed.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<int> sHeld = new HashSet<int>();
        static readonly HashSet<int> sDown = new HashSet<int>();
        static readonly Dictionary<string, float> sAxes = new Dictionary<string, float>();

        /// <summary>
        /// Settable here for the host; in Unity this property is read-only.
        /// </summary>
        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButton(int button)
        {
            return sHeld.Contains(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return sDown.Contains(button);
        }

        public static float GetAxis(string axisName)
        {
            float fValue;
            // An axis that was never set reads as 0 here, unlike Unity, which throws
            // ArgumentException for an axis that is not defined.
            sAxes.TryGetValue(axisName, out fValue);
            return fValue;
        }

        public static void PressMouseButton(int button)
        {
            if (sHeld.Add(button))
            {
                sDown.Add(button);
            }
        }

        public static void ReleaseMouseButtons()
        {
            sHeld.Clear();
            sDown.Clear();
        }

        public static void SetAxis(string axisName, float value)
        {
            sAxes[axisName] = value;
        }

        /// <summary>
        /// Host only: called after each frame, so a press reads as down for one frame.
        /// </summary>
        public static void EndFrame()
        {
            sDown.Clear();
        }

        public static void Reset()
        {
            ReleaseMouseButtons();
            sAxes.Clear();
            mousePosition = new Vector3();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit; the host ends the program when it sees it.
        /// </summary>
        public static bool quitRequested { get; set; }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public class SkinnedMeshRenderer : Behaviour
    {
        float[] mWeights = new float[0];

        /// <summary>
        /// Settable here and resizes the weight array, keeping the old weights; in Unity the count
        /// is read-only and comes from the mesh.
        /// </summary>
        public int blendShapeCount { get { return mWeights.Length; } set { Array.Resize(ref mWeights, value); } }

        /// <summary>
        /// An index the mesh does not have throws, where Unity logs an error.
        /// </summary>
        public void SetBlendShapeWeight(int index, float value)
        {
            mWeights[index] = value;
        }

        public float GetBlendShapeWeight(int index)
        {
            return mWeights[index];
        }
    }

    public class Animation : Behaviour
    {
        readonly HashSet<string> mPlaying = new HashSet<string>();

        public void Play(string animation)
        {
            // Only adds the name to the playing set; Unity's Play also stops the other clips on
            // the same layer and returns whether it started. Unity has no playing property.
            mPlaying.Add(animation);
        }

        public void Stop(string name)
        {
            mPlaying.Remove(name);
        }

        public IEnumerable<string> playing { get { return mPlaying; } }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> mListeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            mListeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in mListeners)
            {
                call(arg0);
            }
        }
    }
}
