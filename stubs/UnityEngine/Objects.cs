// Stand-in for part of the Unity engine (UnityEngine.dll), which is not here and not rebuilt:
// scene objects and the components the game's scripts use, doing simple real work.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name, tag = "Untagged";
        public Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();

        // As in Unity, a new object goes into the scene that is loaded.
        public GameObject(string name) { this.name = name; Engine.scene.Add(this); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
        public bool CompareTag(string t) => tag == t;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Component GetComponent(string type) => gameObject.components.Find(c => c.GetType().Name == type);
        public Animation animation => gameObject.GetComponent<Animation>();
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
        public Renderer renderer => gameObject.GetComponent<Renderer>();
        public Collider collider => gameObject.GetComponent<Collider>();
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        // Along the object's own axes.
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
    }

    public class Animation : Component
    {
        public string playing;

        public void CrossFade(string clip) => playing = clip;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true, isKinematic;
        internal Vector3 velocity;

        public void MovePosition(Vector3 p) => transform.position = p;

        // A unit mass over one physics step; a kinematic body takes no force.
        public void AddForce(Vector3 f)
        {
            if (!isKinematic) velocity = velocity + f * Time.deltaTime;
        }

        internal void Step()
        {
            if (isKinematic) velocity = new Vector3(0, 0, 0);
            else if (useGravity) velocity = velocity + new Vector3(0, -9.81f, 0) * Time.deltaTime;
            transform.position = transform.position + velocity * Time.deltaTime;
        }
    }

    public class Texture { }
    public class GUISkin { }
    public class Material { public Texture mainTexture; }
    public class Renderer : Component { public Material material = new Material(); }

    // A box of the given size around its object, for trigger checks.
    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(Vector3 p)
        {
            var d = p - transform.position;
            return enabled && Math.Abs(d.x) <= size.x / 2 && Math.Abs(d.y) <= size.y / 2 && Math.Abs(d.z) <= size.z / 2;
        }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (var o in Engine.scene)
                    if (o.GetComponent<Camera>() is Camera c) return c;
                return null;
            }
        }

        // A perspective camera at its transform, looking along its forward axis; y counts up from the bottom.
        public Ray ScreenPointToRay(Vector3 p)
        {
            float t = (float)Math.Tan(fieldOfView * Math.PI / 360);
            var local = new Vector3((2 * p.x / Screen.width - 1) * t * Screen.width / Screen.height, (2 * p.y / Screen.height - 1) * t, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
