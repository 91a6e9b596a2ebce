// Stand-in for the Unity engine: only the members this project calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)MonoBehaviour.clock;
    }

    public record WaitForSeconds(float seconds);

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            // Only Start is sent, and at once; Unity calls Awake here, and OnEnable if the object
            // is active, and calls Start later.
            T component = new T { gameObject = this };
            component.Send("Start");
            return component;
        }

        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                activeSelf = value;
                MonoBehaviour.routines.RemoveAll(routine => routine.owner.gameObject == this && !value);
                MonoBehaviour.behaviours.FindAll(behaviour => behaviour.gameObject == this && value).ForEach(behaviour => behaviour.Send("OnEnable"));
            }
        }
    }

    public class MonoBehaviour
    {
        // In double, so that waits add up exactly.
        internal static double clock;
        internal static List<(MonoBehaviour owner, IEnumerator body, double time)> routines = new();
        internal static List<MonoBehaviour> behaviours = new();

        public GameObject gameObject;

        public MonoBehaviour() => behaviours.Add(this);

        public static T FindObjectOfType<T>() where T : MonoBehaviour => behaviours.OfType<T>().FirstOrDefault();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Any yield other than WaitForSeconds throws here, unlike Unity, which also takes
                // null and other yield instructions.
                routines.Add((this, routine, clock + ((WaitForSeconds)routine.Current).seconds));
            }
        }

        public void StopAllCoroutines() => routines.RemoveAll(routine => routine.owner == this);

        public static bool Advance(float seconds)
        {
            double end = clock + seconds;
            while (routines.Exists(routine => routine.time <= end))
            {
                var next = routines.MinBy(routine => routine.time);
                routines.Remove(next);
                clock = next.time;
                next.owner.StartCoroutine(next.body);
            }
            clock = end;
            return routines.Count > 0;
        }

        internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;

        public void RemoveAllListeners() => calls = null;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
