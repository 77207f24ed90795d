// Stand-in for the Unity engine (not Unity): the frame loop, scene loading, triggers and the few
// calls that the start and the tests use to drive it, as the editor and the player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(GameObject target, float time)> timedDestroys = new List<(GameObject, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wait)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string pendingScene;

        public static string scene { get; private set; }
        /// <summary>The objects of the current scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> sceneObjects => objects;

        public static void AddScene(string name, Action build) => scenes[name] = build;

        /// <summary>Keeps the object out of every scene, for Resources.Load to hand out.</summary>
        public static void AddPrefab(string name, GameObject prefab)
        {
            foreach (var o in Tree(prefab)) objects.Remove(o);
            Resources.prefabs[name] = prefab;
        }

        public static void LoadScene(string name)
        {
            pendingScene = name;
            ChangeScene();
        }

        public static void Run(float seconds)
        {
            for (int i = Mathf.RoundToInt(seconds / 0.02f); i > 0; i--) Frame();
        }

        /// <summary>False when the scene has no such button; a hidden or locked one does nothing.
        /// A click is handled among the Updates, and the rest of its frame follows.</summary>
        public static bool Click(string name)
        {
            var button = objects.FirstOrDefault(o => o.name == name && o.GetComponent<UI.Button>() != null);
            if (button == null) return false;
            button.GetComponent<UI.Button>().Click();
            RestOfFrame();
            return true;
        }

        public static void Frame()
        {
            // A Start may hide another object before its own Start comes.
            foreach (var b in Behaviours().Where(b => !b.started).ToList())
            {
                if (b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
            }
            // Triggers here need only one Rigidbody with detectCollisions and two overlapping
            // boxes; Unity sends OnTriggerEnter only when one of the colliders is also marked as a
            // trigger.
            Physics();
            RestOfFrame();
        }

        static void RestOfFrame()
        {
            foreach (var b in Behaviours().Where(b => b.started).ToList()) Call(b, "Update");
            RunCoroutines();
            foreach (var b in Behaviours().Where(b => b.started).ToList()) Call(b, "LateUpdate");
            for (int i = 0; i < timedDestroys.Count; i++)
                timedDestroys[i] = (timedDestroys[i].target, timedDestroys[i].time - Time.deltaTime);
            foreach (var (target, _) in timedDestroys.Where(d => d.time <= 0).ToList()) Destroy(target, 0);
            ChangeScene();
        }

        internal static void Destroy(GameObject target, float time)
        {
            if (target.destroyed) return;
            if (time > 0) { timedDestroys.Add((target, time)); return; }
            // Destruction with no delay happens at once here, children included, with OnDestroy
            // called on the spot; Unity holds it until after the current Update loop.
            foreach (var o in Tree(target))
            {
                o.destroyed = true;
                objects.Remove(o);
                timedDestroys.RemoveAll(d => d.target == o);
                foreach (var b in o.components.OfType<MonoBehaviour>()) Call(b, "OnDestroy");
            }
            target.transform.SetParent(null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add((owner, routine, (routine.Current as WaitForSeconds)?.seconds ?? 0));
        }

        static void RunCoroutines()
        {
            foreach (var c in coroutines.ToList())
            {
                int i = coroutines.IndexOf(c);
                if (!c.owner.gameObject.activeInHierarchy) { coroutines.RemoveAt(i); continue; }
                var wait = c.wait - Time.deltaTime;
                if (wait > 0.0001f) { coroutines[i] = (c.owner, c.routine, wait); continue; }
                coroutines.RemoveAt(i);
                StartCoroutine(c.owner, c.routine);
            }
        }

        /// <summary>Rigidbodies move; colliders that begin to overlap get OnTriggerEnter, once a meeting.</summary>
        static void Physics()
        {
            foreach (var body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null))
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            var colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>())
                .Select(c => (collider: c, detects: c.GetComponent<Rigidbody>()?.detectCollisions == true)).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i].collider, colliders[j].collider);
                    if (a.gameObject == b.gameObject || !(colliders[i].detects || colliders[j].detects) || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (var s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(s, "OnTriggerEnter", b);
                    foreach (var s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(s, "OnTriggerEnter", a);
                }
            touching = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 sa = Size(a), sb = Size(b), d = a.transform.position - b.transform.position;
            return sa.x * sa.y * sa.z != 0 && sb.x * sb.y * sb.z != 0
                && Math.Abs(d.x) * 2 < sa.x + sb.x && Math.Abs(d.y) * 2 < sa.y + sb.y && Math.Abs(d.z) * 2 < sa.z + sb.z;
        }

        static Vector3 Size(Collider c) =>
            new Vector3(c.size.x * c.transform.localScale.x, c.size.y * c.transform.localScale.y, c.size.z * c.transform.localScale.z);

        /// <summary>At the end of the frame the current scene's objects are destroyed, then the new one is
        /// built and runs its first frame, before it is shown or takes a click.</summary>
        static void ChangeScene()
        {
            if (pendingScene == null) return;
            var name = pendingScene;
            pendingScene = null;
            foreach (var o in objects.Where(o => o.transform.parent == null).ToList()) Destroy(o, 0);
            timedDestroys.Clear();
            coroutines.Clear();
            touching.Clear();
            scene = name;
            scenes[name]();
            Frame();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => b.gameObject.activeInHierarchy);

        static IEnumerable<GameObject> Tree(GameObject root) =>
            new[] { root }.Concat(root.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        static void Call(MonoBehaviour target, string name, params object[] arguments)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || name != "OnDestroy" && !target.gameObject.activeInHierarchy) return;
            try { method.Invoke(target, arguments); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
