// Stand-in for the Unity engine's 2D physics queries (Collider2D, BoxCollider2D, Physics2D,
// RaycastHit2D): a point query against axis-aligned boxes, no simulation.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        internal virtual bool Contains(Vector2 point) { return false; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal override bool Contains(Vector2 point)
        {
            Transform t = transform;
            float halfWidth = System.Math.Abs(size.x * t.localScale.x) / 2f;
            float halfHeight = System.Math.Abs(size.y * t.localScale.y) / 2f;
            return System.Math.Abs(point.x - t.localPosition.x) <= halfWidth
                && System.Math.Abs(point.y - t.localPosition.y) <= halfHeight;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        // Every active collider in the scene that holds the origin (the direction is not used: a
        // point query); the one whose centre is nearest comes first, then the one made last.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
        {
            var hits = new List<GameObject>();
            foreach (GameObject go in Engine.ActiveColliders)
            {
                Collider2D c = go.GetComponent<Collider2D>();
                if (c != null && c.enabled && c.Contains(origin)) hits.Add(go);
            }
            return hits.OrderBy(go => Distance(go.transform.localPosition, origin)).ThenByDescending(go => go.sceneOrder)
                .Select(go => new RaycastHit2D { collider = go.GetComponent<Collider2D>() }).ToArray();
        }

        private static float Distance(Vector3 p, Vector2 origin)
        {
            float dx = p.x - origin.x, dy = p.y - origin.y;
            return dx * dx + dy * dy;
        }
    }
}
