// Stand-in for the Unity engine's camera, audio, art and log types; sprites and materials are blank placeholders.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Color32 backgroundColor;

        /// <summary>
        /// Found by the object name "Main Camera", and only while it is active; Unity looks for the
        /// camera tagged MainCamera.
        /// </summary>
        public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return $"RGBA({r}, {g}, {b}, {a})";
        }
    }

    public class Material : Object
    {
        public Color32 color;

        public Material(string name)
        {
            this.name = name;
        }

        public void SetColor(string propertyName, Color32 value)
        {
            color = value;
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
