// Stands in for Unity 4's cameras, renderers, materials, meshes, textures, fonts, lights, particles, animations,
// lightmaps, quality settings and movies: they keep the values set on them and draw or play nothing.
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
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);
		public int renderQueue = 2000;
		internal Renderer owner;

		public Material() { }
		public Material(Material source)
		{
			name = source.name;
			colors = new Dictionary<string, Color>(source.colors);
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
			renderQueue = source.renderQueue;
		}
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Color GetColor(string propertyName) { Color c; return colors.TryGetValue(propertyName, out c) ? c : new Color(0f, 0f, 0f, 0f); }
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		// As in Unity, the first read gives this renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (sharedMaterial == null || sharedMaterial.owner != this)
					sharedMaterial = new Material(sharedMaterial ?? new Material()) { name = (sharedMaterial?.name ?? "") + " (Instance)", owner = this };
				return sharedMaterial;
			}
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
		public Vector4[] tangents = new Vector4[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];

		public void Clear()
		{
			vertices = new Vector3[0]; normals = new Vector3[0]; tangents = new Vector4[0];
			uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0];
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Light : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, orthographicSize = 5f;
		public bool orthographic;
		public int cullingMask = -1;
		public float[] layerCullDistances = new float[32];
		float mAspect;

		// Until set, the aspect follows the screen, as in Unity.
		public float aspect { get { return mAspect > 0f ? mAspect : (float)Screen.width / Screen.height; } set { mAspect = value; } }

		float HalfHeight(float depth) { return orthographic ? orthographicSize : depth * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

		// The camera looks along its local +z; the screen is Screen.width x Screen.height pixels, origin bottom left.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = HalfHeight(p.z), w = h * aspect;
			if (h == 0f) return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, p.z);
			return new Vector3((p.x / w + 1f) * 0.5f * Screen.width, (p.y / h + 1f) * 0.5f * Screen.height, p.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = position.x / Screen.width * 2f - 1f, ny = position.y / Screen.height * 2f - 1f;
			Quaternion rot = transform.rotation;
			if (orthographic)
				return new Ray(transform.position + rot * new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, nearClipPlane), rot * Vector3.forward);
			float h = HalfHeight(1f);
			Vector3 dir = rot * new Vector3(nx * h * aspect, ny * h, 1f);
			return new Ray(transform.position + dir * nearClipPlane, dir);
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minSize = 0.1f, maxSize = 0.1f, minEnergy = 3f, maxEnergy = 3f, minEmission = 50f, maxEmission = 50f;
		public Vector3 localVelocity, worldVelocity;

		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color) { }
	}

	public class ParticleSystem : Component
	{
		public float startSize = 1f, startLifetime = 5f;
	}

	public class AnimationState
	{
		public string name;
		public float length;
	}

	// Clips are not loaded: a state is made on first look-up with a length of 0.5 s (settable).
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name, length = 0.5f };
				return s;
			}
		}
	}

	public class LightmapData
	{
		public Texture2D lightmapFar;
	}

	// The scenes' lightmaps: three slots, the most any scene's script writes.
	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps = { new LightmapData(), new LightmapData(), new LightmapData() };
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index) { }
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

	public static class Handheld
	{
		// No video: returns at once.
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			return true;
		}
	}
}
