// Stand-in for UnityEngine.Object: the base of everything the engine owns. A destroyed object
// compares equal to null, as in Unity; Instantiate clones a GameObject with its children and
// components and points references inside the cloned hierarchy at the clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
                return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other == null ? destroyed : ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original);
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        // Scenes are never unloaded here (Application.LoadLevel only records the name), so every
        // object already outlives a level load and there is nothing to mark.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    return go;
                Component c = go.GetComponent(type);
                if (c != null)
                    return c;
            }
            return null;
        }
    }

    /// <summary>Copies a hierarchy the way Instantiate does: public fields (what Unity serializes),
    /// with references into the copied hierarchy pointed at their copies.</summary>
    static class Cloner
    {
        public static Object Clone(Object original)
        {
            // Only a GameObject or a Component clones here: null throws NullReferenceException and
            // any other Object InvalidCastException, where Unity throws ArgumentException for null
            // and clones other Objects too.
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component[]> pairs = new List<Component[]>();
            GameObject copy;
            bool wasCloning = Engine.cloning;
            Engine.cloning = true;
            try
            {
                copy = CopyTree(source, null, map, pairs);
            }
            finally
            {
                Engine.cloning = wasCloning;
            }
            copy.name = source.name + "(Clone)";
            foreach (Component[] pair in pairs)
                CopyFields(pair[0], pair[1], map);
            if (Engine.running)
                Engine.MakeLive(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component[]> pairs)
        {
            GameObject copy = new GameObject(source.name);
            copy.activeSelfFlag = source.activeSelf;
            copy.tag = source.tag;
            copy.layer = source.layer;
            map[source] = copy;
            Transform t = copy.transform;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            if (parent != null)
                t.Attach(parent);
            map[source.transform] = t;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                    continue;
                Component cc = copy.AddComponent(c.GetType());
                if (c is Behaviour)
                    ((Behaviour)cc).enabledFlag = ((Behaviour)c).enabledFlag;
                map[c] = cc;
                pairs.Add(new Component[] { c, cc });
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, t, map, pairs);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields marked SerializeField are skipped here, though Unity copies
                    // them on Instantiate; skipping dictionaries and delegates does match Unity,
                    // which serializes neither.
                    if (!f.IsPublic || f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)
                        || (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
                        continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
                return map.TryGetValue(o, out Object copy) ? copy : o;
            Array array = value as Array;
            if (array != null)
            {
                Array result = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    result.SetValue(Remap(array.GetValue(i), map), i);
                return result;
            }
            if (value != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value)
                    list.Add(Remap(item, map));
                return list;
            }
            // Any other reference, such as an instance of a plain serializable class, is shared by
            // original and clone here, where Unity gives the clone its own copy.
            return value;
        }
    }
}
