// Stand-in for UnityEngine.Input: the touch screen and keys, fed by the Player's commands (a
// press at a point, the back key) through StandIn.Engine; the camera maps screen to world 1:1.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public static class Input
    {
        private static Vector2 point;
        private static int pressFrames;
        private static int heldFrames;
        private static bool released;
        private static KeyCode queuedKey, key;
        private static Touch[] current = new Touch[0];

        public static Vector3 mousePosition => point;

        public static Touch[] touches => (Touch[])current.Clone();

        public static int touchCount => current.Length;

        public static Touch GetTouch(int index) => current[index];

        /// <summary>
        /// A button other than 0 is never reported in this stub, unlike Unity, which also reads the
        /// right and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && heldFrames == 1;

        public static bool GetMouseButton(int button) => button == 0 && heldFrames > 0;

        public static bool GetMouseButtonUp(int button) => button == 0 && released;

        public static bool GetKeyDown(KeyCode k) => key == k && k != KeyCode.None;

        internal static void Press(Vector2 at, int frames)
        {
            point = at;
            pressFrames = frames;
            heldFrames = 0;
        }

        internal static void PressKey(KeyCode k) => queuedKey = k;

        internal static void BeginFrame()
        {
            key = queuedKey;
            queuedKey = KeyCode.None;
            released = false;
            if (pressFrames > 0)
            {
                pressFrames--;
                heldFrames++;
                current = new[] { new Touch { fingerId = 0, position = point, phase = heldFrames == 1 ? TouchPhase.Began : TouchPhase.Stationary, tapCount = 1 } };
            }
            else if (heldFrames > 0)
            {
                heldFrames = 0;
                released = true;
                current = new[] { new Touch { fingerId = 0, position = point, phase = TouchPhase.Ended, tapCount = 1 } };
            }
            else current = new Touch[0];
        }

        internal static void EndFrame()
        {
            key = KeyCode.None;
        }

        internal static void Clear()
        {
            pressFrames = heldFrames = 0;
            released = false;
            queuedKey = key = KeyCode.None;
            current = new Touch[0];
        }
    }
}
