// Stand-in for Unity's engine (UnityEngine): what only draws or plays sound. It keeps its values and does nothing more.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 textureScale, textureOffset;
        /// <summary>
        /// Both setters ignore the property name and keep a single scale and offset, unlike Unity,
        /// which stores them per texture property.
        /// </summary>
        public void SetTextureScale(string property, Vector2 scale) { textureScale = scale; }
        public void SetTextureOffset(string property, Vector2 offset) { textureOffset = offset; }
    }
    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents { get { return size * 0.5f; } }
    }
    public class Mesh : Object
    {
        public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
    }
    /// <summary>
    /// Reading mesh here gives the shared mesh itself, while Unity's MeshFilter.mesh hands out a
    /// per-object copy.
    /// </summary>
    public class MeshFilter : Component { public Mesh sharedMesh = new Mesh(); public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } } }
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        internal override void CopyTo(Component to, System.Func<object, object> map)
        {
            base.CopyTo(to, map);
            Renderer r = (Renderer)to;
            r.material = new Material { color = material.color, mainTexture = material.mainTexture, textureScale = material.textureScale, textureOffset = material.textureOffset };
        }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; }
    public class Light : Behaviour { public float intensity = 1; public Color color = Color.white; }
    public class ParticleEmitter : Component { public bool emit = true; public float minEmission, maxEmission, minSize, maxSize; }
    public static class RenderSettings { public static Material skybox; }

    public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }
    public class AnimationState { public float speed = 1, time; public WrapMode wrapMode; public string name; }
    /// <summary>Clips are played by name; the host sends a clip's events by SendMessage.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string playing;
        public AnimationState this[string name]
        {
            get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name }; return s; }
        }
        /// <summary>
        /// Play() here starts nothing and always returns true, and Play(name) accepts any name by
        /// creating its state. Unity plays a real clip and returns false when none can be played.
        /// </summary>
        public bool Play() { return true; }
        public bool Play(string name) { playing = name; this[name].time = 0; return true; }
        public void CrossFade(string name) { playing = name; }
        public void Stop() { playing = null; }
        public bool isPlaying { get { return playing != null; } }
        internal override void CopyTo(Component to, System.Func<object, object> map) { ((Animation)to).playing = playing; ((Animation)to).enabled = enabled; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop, mute, isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        /// <summary>
        /// Both overloads do nothing here, while Unity creates a temporary source at the position
        /// and plays the clip.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }
    public class AudioListener : Behaviour { public static float volume = 1; }

    public class GUIStyle { }
    public class GUIElement : Behaviour { }
    public class GUIText : GUIElement
    {
        public string text = "";
        public int fontSize;
        public Material material = new Material();
    }
    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = Color.white;
        public Rect pixelInset;
        /// <summary>True when the screen point is inside pixelInset, placed at the object's position in screen fractions.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            Rect r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return r.Contains(screenPosition);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Text : Graphic
    {
        string m_Text = "";
        /// <summary>As in Unity, a null text is kept as empty.</summary>
        public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public int fontSize;
    }
    public class Image : Graphic { public Sprite sprite; }
    public class Button : Behaviour { public bool interactable = true; }
}

namespace Boo.Lang { internal class Namespace { } }
namespace Boo.Lang.Runtime { internal class Namespace { } }
namespace UnityScript.Lang { internal class Namespace { } }
