// A stand-in for the Unity engine written for this project (headless player); this is not Unity's code.
// Immediate-mode GUI (recorded, not drawn), events, input and the on-screen keyboard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle label { get; set; } = new GUIStyle();
    }

    public static class GUI
    {
        // One item drawn this frame: kind "label", "tex" or "field"; rect in screen pixels.
        public struct Drawn
        {
            public string kind;
            public Rect rect;
            public string text;
        }

        // Everything drawn since the player last cleared it (the player clears it each frame).
        public static readonly List<Drawn> drawn = new List<Drawn>();
        static readonly List<Vector2> groups = new List<Vector2>();

        public static Color color { get; set; } = Color.white;
        public static GUISkin skin { get; set; } = new GUISkin { name = "DefaultSkin" };
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        // Called by the player before each frame's OnGUI pass.
        public static void BeginFrame()
        {
            drawn.Clear();
            groups.Clear();
            matrix = Matrix4x4.identity;
            color = Color.white;
        }

        static void Record(string kind, Rect r, string text)
        {
            float gx = 0f, gy = 0f;
            foreach (Vector2 g in groups) { gx += g.x; gy += g.y; }
            Matrix4x4 m = matrix;
            Vector2 p = m.MultiplyPoint(new Vector2(r.x + gx, r.y + gy));
            drawn.Add(new Drawn { kind = kind, rect = new Rect(p.x, p.y, r.width * m.m00, r.height * m.m11), text = text });
        }

        public static void Label(Rect position, string text) { Record("label", position, text ?? ""); }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            if (image != null) Record("tex", position, image.name ?? image.GetType().Name);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            DrawTexture(position, image, scaleMode);
        }

        public static string TextField(Rect position, string text)
        {
            Record("field", position, text ?? "");
            return text;
        }

        public static void BeginGroup(Rect position) { groups.Add(new Vector2(position.x, position.y)); }
        public static void EndGroup() { if (groups.Count > 0) groups.RemoveAt(groups.Count - 1); }
    }

    public static class GUIUtility
    {
        // Rotation is not tracked; recorded rects stay unrotated.
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }

    public class Event
    {
        // The player sets mousePosition (GUI coordinates: top-left origin, screen pixels).
        public static Event current { get; set; } = new Event();
        public Vector2 mousePosition { get; set; }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        public Vector3 gravity { get; set; } = new Vector3(0f, -1f, 0f);
    }

    public static class Input
    {
        // Set by the player each frame: left button held, left button released this frame.
        public static bool mouseHeld;
        public static bool mouseUp;
        static bool reset;

        // Called by the player at the start of each frame.
        public static void BeginFrame(bool held, bool up) { mouseHeld = held; mouseUp = up; reset = false; }

        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld && !reset; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp && !reset; }
        public static void ResetInputAxes() { reset = true; }
        public static bool multiTouchEnabled { get; set; }
        public static int touchCount { get { return 0; } }
        public static Gyroscope gyro { get; } = new Gyroscope();
    }

    public class TouchScreenKeyboard
    {
        // The keyboard last opened; the player's `type TEXT` fills it.
        public static TouchScreenKeyboard current { get; set; }

        public string text { get; set; }
        public bool done { get; set; }
        public bool active { get; set; }
        public TouchScreenKeyboardType type { get; private set; }

        public static TouchScreenKeyboard Open(string text) { return Open(text, TouchScreenKeyboardType.Default); }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
        {
            current = new TouchScreenKeyboard { text = text ?? "", active = true, type = keyboardType };
            return current;
        }
    }
}
