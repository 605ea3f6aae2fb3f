// A stand-in for the Unity engine written for this project (headless player); this is not Unity's code.
// Scene objects: Object, Component, MonoBehaviour, GameObject, Transform, Renderer, Material, Shader,
// Animation, Textures, Audio, Camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        static readonly List<GameObject> toDestroy = new List<GameObject>();

        // As in Unity, the object goes at the end of the frame (the player calls EndFrame).
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null) toDestroy.Add(go);
        }

        public static void EndFrame()
        {
            foreach (GameObject go in toDestroy) { go.destroyed = true; GameObject.All.Remove(go); }
            toDestroy.Clear();
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Object copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            GameObject go = copy as GameObject;
            if (go != null) go.CloneParts(position, rotation);
            return copy;
        }

        public override string ToString() { return name ?? GetType().Name; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; set; }
        public Transform transform { get { return gameObject != null ? gameObject.transform : null; } }
        public Renderer renderer { get { return gameObject != null ? gameObject.renderer : null; } }
    }

    public class Behaviour : Component { }

    // Game classes declare their own Start/Update/OnGUI/Main; the player finds them by reflection.
    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        // Every GameObject of the running scene; the player calls ResetScene on each scene load.
        public static readonly List<GameObject> All = new List<GameObject>();
        // How many placeholders Find made per name, and how many objects the game copied with Instantiate.
        static readonly Dictionary<string, int> made = new Dictionary<string, int>();
        static int instantiated;
        public List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;
        Transform _transform;
        Renderer _renderer;
        Animation _animation;

        public GameObject() : this("GameObject") { }
        public GameObject(string name) { this.name = name; All.Add(this); }

        public static void ResetScene() { All.Clear(); made.Clear(); instantiated = 0; }

        // Like Unity: the active object with this name. The scene's own objects are unknown here, so a name
        // nothing has yet gets a blank placeholder: once, plus once per Instantiate (a copy may hold a child
        // of that name). So a loop that finds and renames every "X" ends, and each copy's "X" is found.
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            foreach (GameObject go in All)
                if (!go.destroyed && go.active && go.name == name) return go;
            int n;
            made.TryGetValue(name, out n);
            if (n > instantiated) return null;
            made[name] = n + 1;
            return new GameObject(name);
        }

        public Transform transform { get { if (_transform == null) _transform = new Transform { gameObject = this, name = name }; return _transform; } }
        public Renderer renderer { get { if (_renderer == null) _renderer = new Renderer { gameObject = this, name = name }; return _renderer; } }
        public Animation animation { get { if (_animation == null) _animation = new Animation { gameObject = this, name = name }; return _animation; } }
        public bool activeSelf { get { return active; } }
        public void SetActive(bool value) { active = value; }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }

        internal void CloneParts(Vector3 position, Quaternion rotation)
        {
            components = new List<Component>();
            All.Add(this);
            instantiated++;
            Transform t = new Transform { gameObject = this, name = name };
            if (_transform != null) { t.eulerAngles = _transform.eulerAngles; t.localScale = _transform.localScale; }
            t.position = position;
            t.rotation = rotation;
            _transform = t;
            _renderer = null;
            _animation = null;
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public void LookAt(Vector3 worldPosition) { }
    }

    public class Renderer : Component
    {
        Material[] mats;
        public bool enabled { get; set; } = true;
        Material[] Mats { get { if (mats == null) { mats = new Material[8]; for (int i = 0; i < mats.Length; i++) mats[i] = new Material(); } return mats; } }
        public Material material { get { return Mats[0]; } set { Mats[0] = value; } }
        public Material sharedMaterial { get { return Mats[0]; } set { Mats[0] = value; } }
        public Material[] materials { get { return Mats; } set { mats = value; } }
        public Material[] sharedMaterials { get { return Mats; } set { mats = value; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; if (propertyName == "_MainTex") mainTexture = texture; }
    }

    public class Shader : Object
    {
        // Shaders handed out by Find, kept by name; the player clears it on each scene load.
        public static readonly Dictionary<string, Shader> Found = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            if (name == null) return null;
            Shader s;
            if (!Found.TryGetValue(name, out s)) { s = new Shader { name = name }; Found[name] = s; }
            return s;
        }
    }

    public class AnimationState
    {
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public AnimationState this[string name]
        {
            get { AnimationState s; if (!states.TryGetValue(name, out s)) { s = new AnimationState(); states[name] = s; } return s; }
        }
        public void CrossFade(string animation, float fadeLength) { playing = animation; }
        public void Stop() { playing = null; }
        public bool Play(string animation) { playing = animation; return true; }
        public bool IsPlaying(string name) { return playing == name; }
        public void SyncLayer(int layer) { }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        public Color[] GetPixels()
        {
            if (pixels == null || pixels.Length != width * height) pixels = new Color[width * height];
            return (Color[])pixels.Clone();
        }
        public void SetPixels(Color[] colors) { pixels = colors == null ? null : (Color[])colors.Clone(); }
        public void Apply() { }
        public bool Resize(int width, int height) { this.width = width; this.height = height; pixels = null; return true; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; name = "RenderTexture"; }
    }

    public class TextAsset : Object
    {
        public string text { get; set; }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class Camera : Behaviour
    {
        static Camera main_;
        // A placeholder camera; the player may replace it on scene load.
        public static Camera main
        {
            get { if (main_ == null) { GameObject go = new GameObject("Main Camera"); main_ = (Camera)go.AddComponent(typeof(Camera)); } return main_; }
            set { main_ = value; }
        }
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public RenderTexture targetTexture { get; set; }
        public void Render() { }
    }
}

namespace UnityEngine.SceneManagement
{
    // Only imported by the game; Unity 4 had no scene manager.
    public static class SceneManagementStandIn { }
}
