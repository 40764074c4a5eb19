// Stand-in for the Unity engine (UnityEngine): rendering and animation components. No pixels are drawn: materials
// remember what is set on them, Graphics.Blit and Camera.Render record what they were asked to do, and the
// image-effect message OnRenderImage is sent to the camera's behaviours as Unity does when it renders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
        public int anisoLevel { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        internal static Texture2D FromImage(byte[] bytes, string name)
        {
            bool png = bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
            // Only the size is kept: a PNG's is read from its header.
            return new Texture2D(png ? BigEndian(bytes, 16) : 0, png ? BigEndian(bytes, 20) : 0) { name = name };
        }

        private static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
    }

    public class Sprite : Object
    {
        public Sprite(Texture2D texture) { this.texture = texture; }

        public Texture2D texture { get; }
    }

    public class RenderTexture : Texture
    {
        /// <summary>GetTemporary textures not yet released (stand-in only).</summary>
        public static int liveTemporaryCount;

        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public void MarkRestoreExpected() { }

        /// <summary>
        /// Unlike Unity, which may hand back a released texture from its pool, this stub always
        /// creates a new RenderTexture and only counts it in liveTemporaryCount.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            liveTemporaryCount++;
            return new RenderTexture(width, height, depthBuffer) { format = format };
        }

        /// <summary>
        /// The texture passed in is ignored: this stub only lowers the count, whereas Unity returns
        /// the texture to its pool for reuse.
        /// </summary>
        public static void ReleaseTemporary(RenderTexture temp) { liveTemporaryCount--; }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        private static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        private static readonly Dictionary<string, float> s_globals = new Dictionary<string, float>();

        /// <summary>Every shader name is known; isSupported is settable to try the unsupported paths.</summary>
        public bool isSupported { get; set; } = true;

        /// <summary>
        /// Unity returns null for a shader name it cannot find; this stub makes and keeps a Shader
        /// for any name, and makes a new one once the kept one is destroyed.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!s_shaders.TryGetValue(name, out s) || s.destroyed) s_shaders[name] = s = new Shader { name = name };
            return s;
        }

        public static int PropertyToID(string name)
        {
            int id;
            if (!s_ids.TryGetValue(name, out id)) s_ids[name] = id = s_ids.Count + 1;
            return id;
        }

        public static void SetGlobalFloat(string name, float value) { s_globals[name] = value; }
        public static void SetGlobalInt(string name, int value) { s_globals[name] = value; }
        public static float GetGlobalFloat(string name) { float v; s_globals.TryGetValue(name, out v); return v; }
        public static int GetGlobalInt(string name) { return (int)GetGlobalFloat(name); }
    }

    public class Material : Object
    {
        private readonly Dictionary<int, float> _floats = new Dictionary<int, float>();
        private readonly Dictionary<int, Vector4> _vectors = new Dictionary<int, Vector4>();
        private readonly Dictionary<string, Vector2> _scales = new Dictionary<string, Vector2>();
        private readonly Dictionary<string, Vector2> _offsets = new Dictionary<string, Vector2>();

        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; set; }

        public void SetFloat(int nameID, float value) { _floats[nameID] = value; }
        public float GetFloat(int nameID) { float v; _floats.TryGetValue(nameID, out v); return v; }
        public void SetVector(int nameID, Vector4 value) { _vectors[nameID] = value; }
        public Vector4 GetVector(int nameID) { Vector4 v; _vectors.TryGetValue(nameID, out v); return v; }
        public void SetTextureScale(string name, Vector2 value) { _scales[name] = value; }
        public Vector2 GetTextureScale(string name) { Vector2 v; return _scales.TryGetValue(name, out v) ? v : Vector2.one; }
        public void SetTextureOffset(string name, Vector2 value) { _offsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { Vector2 v; _offsets.TryGetValue(name, out v); return v; }
    }

    public static class Graphics
    {
        /// <summary>Every Blit since the last EngineLoop.Reset (stand-in only); pass is -1 without a material.</summary>
        public static readonly List<(Texture source, RenderTexture dest, Material mat, int pass, Vector4 param)> blits =
            new List<(Texture, RenderTexture, Material, int, Vector4)>();

        public static void Blit(Texture source, RenderTexture dest) { blits.Add((source, dest, null, -1, default(Vector4))); }

        /// <summary>param is the material's "_Parameter" vector at the time of the call.</summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            blits.Add((source, dest, mat, pass, mat.GetVector(Shader.PropertyToID("_Parameter"))));
        }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get; set; } = true;
    }

    public class Camera : Behaviour
    {
        public int pixelWidth { get; set; } = 1920;
        public int pixelHeight { get; set; } = 1080;
        public RenderTexture targetTexture { get; set; }
        /// <summary>The target of each Render call, null for the screen (stand-in only).</summary>
        public readonly List<RenderTexture> renderedTargets = new List<RenderTexture>();

        /// <summary>Renders into targetTexture: the camera image goes through each enabled image effect in turn.</summary>
        public void Render()
        {
            renderedTargets.Add(targetTexture);
            var effects = new List<MonoBehaviour>();
            foreach (var mb in gameObject.GetComponents<MonoBehaviour>())
                if (mb.enabled && EngineLoop.FindMethod(mb.GetType(), "OnRenderImage", 2) != null) effects.Add(mb);
            var image = new RenderTexture(pixelWidth, pixelHeight, 24);
            for (int i = 0; i < effects.Count; i++)
            {
                var dest = i == effects.Count - 1 ? targetTexture : new RenderTexture(pixelWidth, pixelHeight, 0);
                EngineLoop.Send(effects[i], "OnRenderImage", image, dest);
                image = dest;
            }
        }
    }

    public class Renderer : Component
    {
        private Material _material;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unlike Unity, whose getter clones the renderer's shared material, this stub has no
        /// shared material and on the first read makes a new one with the Standard shader.
        /// </summary>
        public Material material
        {
            get { return _material ?? (_material = new Material(Shader.Find("Standard"))); }
            set { _material = value; }
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>The last state played, per layer (stand-in only).</summary>
        public readonly Dictionary<int, string> playing = new Dictionary<int, string>();
        public void Play(string stateName, int layer) { playing[layer] = stateName; }
    }

    public class Animation : Behaviour
    {
        public string clipPlaying { get; private set; }
        public void CrossFade(string animation) { clipPlaying = animation; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        /// <summary>
        /// Both arguments are ignored here: Unity also stops child systems when withChildren is
        /// true, and clears live particles for StopEmittingAndClear.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { isPlaying = false; }
    }
}
