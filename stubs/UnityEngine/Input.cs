// Stand-in for Unity's engine (UnityEngine): input whose state the host sets before a frame, and the camera's projection.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Only a few key codes exist here, while Unity's KeyCode lists every key.
    /// </summary>
    public enum KeyCode { None, Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        static bool[] mouse = new bool[3], mouseBefore = new bool[3];
        static Touch[] touchList = new Touch[0];
        static GameObject pressed;
        public static Vector3 mousePosition;

        /// <summary>Unity's name of a key ("up", "space", "a"), from a KeyCode name or the name itself.</summary>
        public static string KeyName(string key)
        {
            KeyCode code;
            if (!Enum.TryParse(key, true, out code) || key.Length == 1) return key.ToLowerInvariant();
            switch (code)
            {
                case KeyCode.UpArrow: return "up";
                case KeyCode.DownArrow: return "down";
                case KeyCode.LeftArrow: return "left";
                case KeyCode.RightArrow: return "right";
                default: return code.ToString().ToLowerInvariant();
            }
        }
        public static void SetKey(string key, bool down) { if (down) held.Add(KeyName(key)); else held.Remove(KeyName(key)); }
        public static void SetMouseButton(int button, bool down) { mouse[button] = down; }
        /// <summary>The first touch also drives mouse button 0 and mousePosition, as Unity's simulateMouseWithTouches does on a device.</summary>
        public static void SetTouches(params Touch[] touches)
        {
            touchList = touches;
            if (touches.Length == 0) return;
            mousePosition = touches[0].position;
            mouse[0] = touches[0].phase != TouchPhase.Ended && touches[0].phase != TouchPhase.Canceled;
        }

        /// <summary>
        /// A key name Unity does not know gives false here, while Unity throws an ArgumentException
        /// for it.
        /// </summary>
        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return held.Contains(name) && !before.Contains(name); }
        public static bool GetKeyUp(string name) { return !held.Contains(name) && before.Contains(name); }
        public static bool GetKey(KeyCode key) { return GetKey(KeyName(key.ToString())); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key.ToString())); }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(KeyName(key.ToString())); }
        public static bool GetMouseButton(int button) { return mouse[button]; }
        public static bool GetMouseButtonDown(int button) { return mouse[button] && !mouseBefore[button]; }
        public static bool GetMouseButtonUp(int button) { return !mouse[button] && mouseBefore[button]; }
        public static bool GetButton(string name)
        {
            if (name == "Vertical") return GetKey("up") || GetKey("down") || GetKey("w") || GetKey("s");
            if (name == "Horizontal") return GetKey("left") || GetKey("right") || GetKey("a") || GetKey("d");
            // Only mouse button 0 counts as Fire1 here, and any other button name gives false,
            // while Unity reads its buttons from the Input Manager and throws for a name that is
            // not set up.
            return name == "Fire1" && GetMouseButton(0);
        }
        public static float GetAxis(string name)
        {
            // The axis jumps straight to -1, 0 or 1 here. Unity's keyboard axes ease toward those
            // values by sensitivity and gravity, and Unity throws for an undefined axis name
            // instead of returning 0.
            if (name == "Vertical") return (GetKey("up") || GetKey("w") ? 1 : 0) - (GetKey("down") || GetKey("s") ? 1 : 0);
            if (name == "Horizontal") return (GetKey("right") || GetKey("d") ? 1 : 0) - (GetKey("left") || GetKey("a") ? 1 : 0);
            return 0;
        }
        public static int touchCount { get { return touchList.Length; } }
        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static Touch GetTouch(int index) { return touchList[index]; }

        /// <summary>OnMouseDown reaches the collider under a press, OnMouseUp the same one at the release.</summary>
        internal static void MouseEvents()
        {
            if (GetMouseButtonDown(0))
            {
                Camera cam = Camera.main;
                RaycastHit hit;
                pressed = cam && Physics.Raycast(cam.ScreenPointToRay(mousePosition), out hit) ? hit.collider.gameObject : null;
                if (pressed) World.Send(pressed, "OnMouseDown", null, true);
            }
            if (GetMouseButtonUp(0) && pressed) { World.Send(pressed, "OnMouseUp", null, true); pressed = null; }
        }
        internal static void EndFrame()
        {
            before = new HashSet<string>(held);
            Array.Copy(mouse, mouseBefore, 3);
        }
        internal static void Reset()
        {
            held.Clear(); before.Clear(); mouse = new bool[3]; mouseBefore = new bool[3]; touchList = new Touch[0]; pressed = null;
            mousePosition = Vector3.zero;
        }
    }

    /// <summary>A camera as a plain projection: perspective by fieldOfView, or orthographic by orthographicSize.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60, orthographicSize = 5, nearClipPlane = 0.3f;
        public bool orthographic;
        public static Camera main
        {
            get { return World.Live().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
        }
        float aspect { get { return (float)Screen.width / Screen.height; } }
        float halfHeight(float depth) { return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) * depth; }
        Vector3 CameraSpace(Vector3 p)
        {
            float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
            float hh = halfHeight(p.z);
            return new Vector3(nx * hh * aspect, ny * hh, p.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.position + transform.rotation * CameraSpace(p); }
        public Ray ScreenPointToRay(Vector3 p)
        {
            if (orthographic) return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward);
            // The perspective ray starts at the camera's own position here, while Unity starts it
            // on the near clip plane.
            return new Ray(transform.position, transform.rotation * CameraSpace(new Vector3(p.x, p.y, 1)));
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float hh = halfHeight(v.z);
            if (hh == 0) return new Vector3(0, 0, v.z);
            return new Vector3((v.x / (hh * aspect) + 1) / 2 * Screen.width, (v.y / hh + 1) / 2 * Screen.height, v.z);
        }
    }
}
