// Stand-in for UnityEngine.Transform: position, rotation and scale in a parent/child hierarchy.
// Setting parent keeps the world position, as in Unity; foreach gives the children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            Engine.ChangeHierarchy(gameObject, delegate { Attach(newParent); });
            position = worldPosition;
            rotation = worldRotation;
            Vector3 parentScale = newParent == null ? Vector3.one : newParent.lossyScale;
            localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
        }

        internal void Attach(Transform newParent)
        {
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
                newParent.children.Add(this);
        }

        static float Divide(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public Vector3 lossyScale
        {
            // Multiplies scales down the parent chain and ignores rotation. Unity derives
            // lossyScale from the full world matrix, so the results differ under a rotated parent
            // with non-uniform scale.
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * Vector3.Scale(lossyScale, point);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 scale = lossyScale;
            Vector3 v = Quaternion.Inverse(rotation) * (point - position);
            return new Vector3(Divide(v.x, scale.x), Divide(v.y, scale.y), Divide(v.z, scale.z));
        }

        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws the list's ArgumentOutOfRangeException, where Unity
            // throws its own exception for a child out of bounds.
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }
    }
}
