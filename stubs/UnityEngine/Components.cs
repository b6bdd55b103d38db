// Stand-in for the Unity engine's built-in components and assets: Camera, Renderer and its kinds,
// Material, Sprite, AudioClip, AudioSource, Animator, Collider, AnimationCurve and
// RectTransformUtility. Nothing is drawn or played: each keeps the values that the scripts set.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main =>
            Engine.Roots.SelectMany(Engine.Subtree).Where(g => g.activeInHierarchy && g.tag == "MainCamera")
                .Select(g => g.components.OfType<Camera>().FirstOrDefault()).FirstOrDefault(c => c != null);
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        Material materialField;

        public Material material
        {
            get => materialField ??= new Material { name = gameObject.name };
            set => materialField = value;
        }

        public int sortingOrder { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public AudioClip clip { get; set; }

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value) { }
    }

    /// <summary>A box in world space around the object's position; see Engine.CheckTriggers.</summary>
    public class Collider : Component
    {
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class AnimationCurve
    {
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) => new AnimationCurve();
    }

    public static class RectTransformUtility
    {
        /// <summary>No renderer projects here: the screen point is the world x and y.</summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => new Vector2(worldPoint.x, worldPoint.y);
    }
}
