// Stand-in for the Unity engine (UnityEngine), which can't be had here: objects, components, the
// frame loop, coroutines, Invoke and Destroy, with Unity's semantics, so that the game's scripts run
// unchanged. Engine is the host's side of it: scene builders, the frame call and the scene's roots.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>
        /// Only a GameObject can be cloned here: any other Object fails the cast, while Unity's
        /// Instantiate also accepts a component and clones its whole GameObject.
        /// </summary>
        public static Object Instantiate(Object original) => Engine.Clone((GameObject)original);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Clone((GameObject)original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.doomed.Add(obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object => Active<T>().ToArray();
        public static T FindObjectOfType<T>() where T : Object => Active<T>().FirstOrDefault();

        static IEnumerable<T> Active<T>() => Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        internal List<Component> components = new List<Component>();
        internal bool active = true, asset;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            // Deactivating sends nothing here, whereas Unity calls OnDisable on the object's
            // enabled scripts.
            if (value) Engine.Wake(this);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Engine.Create(typeof(T));
            Attach(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy) Engine.Wake(behaviour);
            return component;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        public void SendMessage(string methodName, object value)
        {
            // Every script on the object gets the call and a missing method is skipped silently;
            // Unity by default logs an error when no script on the object has the method.
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>()) Engine.Call(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation = Quaternion.identity;
        internal List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            // Only parent positions are added: parent rotation and scale play no part, and
            // rotation is a plain field, whereas Unity composes position, rotation and scale down
            // the hierarchy.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
        public void Translate(Vector3 translation) => position += translation;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Advance(new Engine.Routine { owner = this, body = routine });

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, at = Engine.now + time, repeat = repeatRate });

        public static void print(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    public static class Engine
    {
        public const float step = 0.02f;
        public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static List<string> labels = new List<string>();
        public static bool quit;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Timer> timers = new List<Timer>();
        internal static double now, fixedTime;
        internal static float delta;
        internal static bool inFixedStep, loading, constructing;
        internal static int frame, sceneToLoad = -1;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int frame; }
        internal class Timer { public MonoBehaviour owner; public string method; public double at; public float repeat; }

        public static IEnumerable<GameObject> Roots() => objects.Where(o => o.transform.parent == null).ToList();

        /// <summary>Builds objects as a scene file would: nothing wakes until the whole build is done.</summary>
        public static void Build(Action build)
        {
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (GameObject root in Roots()) Wake(root);
        }

        /// <summary>Destroys the scene's objects and builds scene n through its registered builder.</summary>
        public static void Load(int scene)
        {
            foreach (GameObject o in objects.ToList()) Kill(o);
            routines.Clear();
            timers.Clear();
            touching.Clear();
            Build(scenes[scene]);
        }

        internal static void MakeAsset(GameObject o)
        {
            o.asset = true;
            objects.Remove(o);
            foreach (Transform child in o.transform.children) MakeAsset(child.gameObject);
        }

        internal static void Wake(GameObject o)
        {
            if (!o.activeInHierarchy) return;
            foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>()) Wake(behaviour);
            foreach (Transform child in o.transform.children.ToList()) Wake(child.gameObject);
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (loading || behaviour.gameObject.asset) return;
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            Call(behaviour, "OnEnable");
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (Component component in map.Values.OfType<Component>())
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (field.GetValue(component) is Object value && map.TryGetValue(value, out Object mapped))
                        field.SetValue(component, mapped);
            Wake(copy);
            return copy;
        }

        /// <summary>A new component as Unity makes one: an exception in its constructor or field
        /// initializers is logged, and the component keeps the fields set before it.</summary>
        internal static Component Create(Type type)
        {
            var component = (Component)RuntimeHelpers.GetUninitializedObject(type);
            constructing = true;
            try { type.GetConstructor(Type.EmptyTypes).Invoke(component, null); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
            finally { constructing = false; }
            return component;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component clone = Create(component.GetType());
                // Every public instance field is copied by reference, so a list or array is shared
                // with the original; Unity deep-copies serialized fields, copies private
                // [SerializeField] fields too, and leaves non-serializable public fields at their
                // initial values.
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(clone, field.GetValue(component));
                copy.Attach(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        static void Kill(Object target)
        {
            if (target.destroyed) return;
            target.destroyed = true;
            if (target is GameObject o)
            {
                foreach (Transform child in o.transform.children.ToList()) Kill(child.gameObject);
                foreach (Component component in o.components) component.destroyed = true;
                objects.Remove(o);
                o.transform.parent?.children.Remove(o.transform);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }

        internal static void Call(MonoBehaviour behaviour, string name, params object[] args)
        {
            if (!methods.TryGetValue((behaviour.GetType(), name), out MethodInfo method))
                methods[(behaviour.GetType(), name)] = method =
                    behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void Advance(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.body.MoveNext()) return;
            routine.frame = frame;
            routine.at = now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
            routines.Add(routine);
        }

        static bool Live(Component component) => !component.destroyed && component.gameObject.activeInHierarchy;

        /// <summary>Runs one frame of 0.02 s: Start, the fixed steps with their physics, Update,
        /// coroutines, Invoke, OnGUI, then the frame's Destroy calls and a pending LoadLevel.</summary>
        public static void Frame()
        {
            frame++;
            // Each frame advances exactly 0.02 s times timeScale, so at timeScale 1 a frame and a
            // fixed step coincide; in Unity, frame time follows real time.
            delta = step * Time.timeScale;
            now += delta;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => Live(b) && b.awoken && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            for (fixedTime += delta; fixedTime >= step - 1e-6; fixedTime -= step)
            {
                inFixedStep = true;
                foreach (MonoBehaviour b in behaviours.Where(b => Live(b) && b.started)) Call(b, "FixedUpdate");
                Physics();
                inFixedStep = false;
            }
            foreach (MonoBehaviour b in behaviours.Where(b => Live(b) && b.started)) Call(b, "Update");
            foreach (Routine routine in routines.ToList())
            {
                if (!Live(routine.owner)) routines.Remove(routine);
                else if (routine.frame < frame && now >= routine.at - 1e-6) Advance(routine);
            }
            foreach (Timer timer in timers.ToList())
            {
                for (; timers.Contains(timer) && now >= timer.at - 1e-6; timer.at += timer.repeat)
                {
                    if (timer.owner.destroyed || timer.repeat <= 0f) timers.Remove(timer);
                    if (!timer.owner.destroyed) Call(timer.owner, timer.method);
                }
            }
            labels.Clear();
            foreach (MonoBehaviour b in behaviours.Where(b => Live(b) && b.started)) Call(b, "OnGUI");
            foreach (Object target in doomed.ToList()) Kill(target);
            doomed.Clear();
            if (sceneToLoad >= 0)
            {
                int scene = sceneToLoad;
                sceneToLoad = -1;
                Load(scene);
            }
        }

        /// <summary>Moves each rigidbody by its velocity, then sends OnTriggerEnter2D to both sides of
        /// each pair of colliders that starts to overlap (one a trigger, one under a rigidbody).</summary>
        static void Physics()
        {
            // No gravity or collision response is applied and only OnTriggerEnter2D is sent,
            // whereas Unity also applies gravity, pushes solid colliders apart and sends
            // OnTriggerStay2D, OnTriggerExit2D and the OnCollision messages.
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
                body.transform.position += (Vector3)body.velocity * step;
            Collider2D[] colliders = Object.FindObjectsOfType<Collider2D>();
            List<Rigidbody2D> bodies = colliders.Select(c => c.attachedRigidbody).ToList();
            var overlapping = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (bodies[i] == bodies[j] || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    overlapping.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    a.gameObject.SendMessage("OnTriggerEnter2D", b);
                    b.gameObject.SendMessage("OnTriggerEnter2D", a);
                }
            }
            touching = overlapping;
        }
    }
}
