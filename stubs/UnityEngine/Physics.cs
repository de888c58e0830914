// Stand-in for Unity's physics queries and cameras: Physics.Raycast against box colliders, and an
// orthographic Camera on a fixed screen size that turns screen points into world points and rays.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    /// <summary>An axis-aligned box around the transform: center and size scaled by it.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }

    public static class Physics
    {
        /// <summary>The nearest box collider of an active object that the ray meets.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (GameObject go in Engine.LiveObjects())
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                // Only box colliders are tested, and each box stays axis-aligned whatever the
                // transform's rotation. Unity tests every collider type in its rotated shape.
                if (box == null || !go.activeInHierarchy)
                    continue;
                Vector3 scale = go.transform.lossyScale;
                Vector3 center = go.transform.position + Vector3.Scale(scale, box.center);
                Vector3 half = Vector3.Scale(new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z)), box.size) / 2f;
                // near starts at 0, so a ray whose origin lies inside a box hits it at distance 0.
                // Unity's Raycast does not report colliders that contain the ray's origin.
                float near = 0f, far = float.MaxValue;
                if (!Slab(ray.origin.x, ray.direction.x, center.x - half.x, center.x + half.x, ref near, ref far)
                    || !Slab(ray.origin.y, ray.direction.y, center.y - half.y, center.y + half.y, ref near, ref far)
                    || !Slab(ray.origin.z, ray.direction.z, center.z - half.z, center.z + half.z, ref near, ref far))
                    continue;
                if (!found || near < hitInfo.distance)
                {
                    found = true;
                    hitInfo.distance = near;
                    hitInfo.point = ray.origin + ray.direction * near;
                    hitInfo.collider = box;
                }
            }
            return found;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(direction) < 1e-8f)
                return origin >= min && origin <= max;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720, where Unity reports the actual screen or window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    /// <summary>An orthographic camera looking along +z; Camera.main is the active one tagged
    /// MainCamera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null)
                        return camera;
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float aspect = (float)Screen.width / Screen.height;
            Vector3 p = transform.position;
            return new Vector3(
                p.x + (position.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
                p.y + (position.y / Screen.height - 0.5f) * 2f * orthographicSize,
                p.z + position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.rotation * Vector3.forward);
        }
    }
}
