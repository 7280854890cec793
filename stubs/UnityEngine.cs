// Stand-in for the Unity engine, which can't be had here: only what this project's scripts, the
// example and the tests call, working in this process.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Reaches private methods too, as Unity does for Start.
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, null);
        }
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = null)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    // Listeners are called in the order they were added.
    public class UnityEvent
    {
        private UnityAction _calls;

        public void AddListener(UnityAction call) => _calls += call;
        public void Invoke() => _calls?.Invoke();
    }

    public class UnityEvent<T0>
    {
        private UnityAction<T0> _calls;

        public void AddListener(UnityAction<T0> call) => _calls += call;
        public void Invoke(T0 arg0) => _calls?.Invoke(arg0);
    }
}
