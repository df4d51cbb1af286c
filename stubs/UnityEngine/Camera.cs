// Stand-in for UnityEngine.Camera: nothing is drawn; screen points and world points are the same
// (the Player's tap (0, 0) is the middle), and the orthographic size is kept.
using StandIn;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The scene's camera: the first one loaded, or one made up at a root as the scene held it.</summary>
        public static Camera main => (Camera)Scene.FindObjectOfType(typeof(Camera));

        public float orthographicSize { get; set; } = 640f;

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;

        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }
}
