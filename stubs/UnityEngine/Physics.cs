// Stand-in for the Unity engine (namespace UnityEngine): rays, box colliders and the camera that
// turns screen points into rays and world points.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            this.origin = origin;
            this.direction = direction * (1 / length);
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class Collider : Component
    {
        public bool enabled = true;

        // A unit box at the transform's position, scaled by its scale and its parents'.
        internal bool Hit(Ray ray, out float distance)
        {
            Vector3 centre = transform.position, size = transform.lossyScale;
            float near = 0, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float offset = ray.origin[i] - centre[i], direction = ray.direction[i], half = Math.Abs(size[i]) / 2;
                if (direction == 0)
                {
                    if (Math.Abs(offset) > half)
                        far = -1;
                    continue;
                }
                float t1 = (-half - offset) / direction, t2 = (half - offset) / direction;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public static class Physics
    {
        // The nearest enabled collider box the ray crosses.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            foreach (var collider in PlayerLoop.Components<Collider>())
                if (collider.enabled && collider.Hit(ray, out float distance) && distance <= maxDistance && distance < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = collider, distance = distance };
            return hitInfo.collider != null;
        }
    }

    // A perspective camera at its transform's position, looking along +z, 60° field of view.
    public class Camera : Behaviour
    {
        public static Camera main => PlayerLoop.Components<Camera>().FirstOrDefault();

        Vector3 Direction(Vector3 screen)
        {
            float tan = (float)Math.Tan(Math.PI / 6), aspect = (float)Screen.width / Screen.height;
            return new Vector3((2 * screen.x / Screen.width - 1) * tan * aspect, (2 * screen.y / Screen.height - 1) * tan, 1);
        }

        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, Direction(position));

        // z is the distance from the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + Direction(position) * position.z;
    }
}
