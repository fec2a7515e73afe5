// Stand-in for the Unity engine's rendering types. Nothing is drawn: textures are blank, shaders are
// found by name, materials hold the values set on them, and Blit records its last call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored and not kept, whereas Unity stores it as the depth
        /// buffer's bit count.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public class Shader : Object
    {
        /// <summary>Whether the plain renderer can run this shader: it runs none.</summary>
        public bool isSupported { get { return false; } }

        /// <summary>
        /// Find never gives null here, even for a name that no shader has, unlike Unity, which
        /// returns null for an unknown shader. Each call also makes a new Shader.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Color color { get; set; }

        public void SetFloat(string property, float value) { floats[property] = value; }
        public float GetFloat(string property) { float v; return floats.TryGetValue(property, out v) ? v : 0f; }
        public void SetTexture(string property, Texture value) { textures[property] = value; }
        public Texture GetTexture(string property) { Texture t; return textures.TryGetValue(property, out t) ? t : null; }
    }

    public static class Graphics
    {
        public static Texture lastSource;
        public static RenderTexture lastDestination;
        public static Material lastMaterial;

        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null); }

        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
            lastSource = source;
            lastDestination = dest;
            lastMaterial = mat;
        }
    }

    public static class SystemInfo
    {
        /// <summary>The plain renderer supports no image effects.</summary>
        public static bool supportsImageEffects { get { return false; } }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; } = true;
    }

    public class Renderer : Component
    {
        [field: SerializeField] public bool enabled { get; set; } = true;
        [field: SerializeField] public Material material { get; set; }
        /// <summary>
        /// Both properties share one Material here. In Unity, reading material gives the renderer
        /// its own copy, so changes to it leave sharedMaterial alone.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        [field: SerializeField] public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        [field: SerializeField] public Vector3 center { get; set; }
        [field: SerializeField] public Vector3 size { get; set; } = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        [field: SerializeField] public Vector3 center { get; set; }
        [field: SerializeField] public float radius { get; set; } = 0.5f;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>Nothing is simulated, so a ray hits nothing.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask)
        {
            hit = new RaycastHit();
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            return Raycast(origin, direction, out hit, distance, -1);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
        {
            return Raycast(origin, direction, out hit, float.PositiveInfinity, -1);
        }
    }

    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 4, NotEditable = 8, HideAndDontSave = 13 }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
