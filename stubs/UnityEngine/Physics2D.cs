// Stand-in for the 2D physics components: Rigidbody2D, Collider2D and CircleCollider2D keep what
// is set on them; there is no physics engine, so bodies stay where they are placed and sleep.
namespace UnityEngine
{
    public enum RigidbodyConstraints2D { None = 0, FreezeRotation = 4 }

    public class Rigidbody2D : Component
    {
        public RigidbodyConstraints2D constraints { get; set; }

        public bool simulated { get; set; } = true;

        public Vector2 position => transform.position;

        /// <summary>No physics engine moves the body.</summary>
        public void AddForce(Vector2 force) { }

        public bool IsSleeping() => true;
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D { }
}
