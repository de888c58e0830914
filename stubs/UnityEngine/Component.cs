// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour. The engine (Engine.cs) calls
// the lifecycle methods (Awake, OnEnable, Start, Update, OnDisable, OnDestroy, OnApplicationQuit)
// by name, public or private; Invoke and InvokeRepeating run a method by name on game time.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A repeatRate of zero or less runs the method once here, as Invoke does, where Unity throws
    /// for such a rate.
    /// </summary>
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public string tag
        {
            get { return go.tag; }
            set { go.tag = value; }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return go.GetComponent(type);
        }

        public void SendMessage(string methodName, object value = null)
        {
            go.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value)
                    return;
                enabledFlag = value;
                if (go != null && go.live && go.activeInHierarchy && this is MonoBehaviour && ((MonoBehaviour)this).awoken)
                    Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            Engine.Cancel(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Cancel(this, methodName);
        }
    }
}
