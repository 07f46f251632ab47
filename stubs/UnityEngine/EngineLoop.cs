// Stand-in for Unity's player loop and scene, not Unity: the host program loads a scene and runs
// frames; Awake, Start and Update are called as Unity calls them, coroutines are resumed each frame
// on the frame clock and destroyed objects leave the scene at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class EngineLoop
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double resumeAt;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static List<MonoBehaviour> loading;
        static double clock;

        /// <summary>
        /// Unloads the scene there was and builds the next one; once all of it stands, every
        /// Awake runs, before any Start.
        /// </summary>
        public static void LoadScene(Action build)
        {
            scene.Clear();
            destroyed.Clear();
            routines.Clear();
            clock = Time.time = 0;
            loading = new List<MonoBehaviour>();
            build();
            List<MonoBehaviour> built = loading;
            loading = null;
            foreach (MonoBehaviour behaviour in built)
                Call(behaviour, "Awake");
        }

        /// <summary>
        /// A prefab: not in the scene, so Find does not see it and it gets no Start or Update.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        /// <summary>
        /// How many coroutines have not finished yet.
        /// </summary>
        public static int waiting { get { return routines.Count; } }

        public static void Frame(float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            Time.time = (float)clock;
            // What a Start creates gets its own Start in the same frame.
            List<MonoBehaviour> behaviours;
            while ((behaviours = Behaviours()).Any(b => b.enabled && !b.started))
            {
                foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && b.started))
                Call(behaviour, "Update");
            // A little slack, so that a wait of 1 second ends on the 50th frame of 0.02f.
            foreach (Routine routine in routines.Where(r => clock + 1e-6 >= r.resumeAt).ToList())
                Resume(routine);
            foreach (GameObject gameObject in destroyed)
            {
                scene.Remove(gameObject);
                gameObject.transform.parent = null;
                routines.RemoveAll(r => r.owner.gameObject == gameObject);
            }
            destroyed.Clear();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        }

        internal static void Wake(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour == null)
                return;
            if (loading != null)
                loading.Add(behaviour);
            else
                Call(behaviour, "Awake");
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component copy = (Component)component.Copy();
                copy.gameObject = clone;
                if (copy is MonoBehaviour)
                    ((MonoBehaviour)copy).started = false;
                clone.components.Add(copy);
            }
            foreach (Component copy in clone.components)
                Wake(copy);
            return clone;
        }

        internal static void Destroy(GameObject gameObject)
        {
            destroyed.Add(gameObject);
        }

        /// <summary>
        /// Runs the coroutine at once up to its first yield, as Unity does.
        /// </summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Resume(routine);
        }

        static void Resume(Routine routine)
        {
            if (!routine.steps.MoveNext())
                routines.Remove(routine);
            else if (routine.steps.Current is WaitForSeconds)
                routine.resumeAt = clock + ((WaitForSeconds)routine.steps.Current).seconds;
            else
                routine.resumeAt = clock;
        }

        static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                if (method != null)
                    method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
