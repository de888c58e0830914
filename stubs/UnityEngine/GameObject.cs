// Stand-in for UnityEngine.GameObject: a named object holding components, with an active flag,
// a tag and a layer. Activating it runs Awake and OnEnable of its components (deferred while it is
// inactive); deactivating it runs OnDisable.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool live;
        readonly Transform ownTransform;

        /// <summary>
        /// Any string is accepted as a tag here, where Unity throws when a tag not defined in the
        /// Tag Manager is set.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.go = this;
            components.Add(ownTransform);
            if (Engine.running && !Engine.cloning)
                Engine.MakeLive(this);
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfFlag; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = ownTransform.parent;
                return activeSelfFlag && !destroyed && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value)
                return;
            Engine.ChangeHierarchy(this, delegate { activeSelfFlag = value; });
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (live && activeInHierarchy)
                Engine.Activate(new List<Component> { c });
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T && !c.destroyed)
                    return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed)
                    return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T && !c.destroyed)
                    found.Add((T)(object)c);
            return found.ToArray();
        }

        /// <summary>Calls the named method on every component of this object that has it, as
        /// Unity does; inactive objects get no message.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                return;
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = Engine.FindMethod(c.GetType(), methodName, value == null ? 0 : 1);
                if (m == null)
                    continue;
                received = true;
                Engine.Call(c, m, value == null ? null : new object[] { value });
            }
            if (!received)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag simply finds nothing here, where Unity throws for a tag the Tag
            // Manager does not define.
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.LiveObjects())
                if (go.tag == tag && go.activeInHierarchy)
                    found.Add(go);
            return found.ToArray();
        }
    }
}
