// Stand-in for the Unity engine (UnityEngine): shaders, materials and GL. Materials keep the values
// they are given; GL draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, int> propertyIds = new Dictionary<string, int>();

		public static Shader Find(string name) { return new Shader { name = name }; }

		/// <summary>One id per property name, the same at every call.</summary>
		public static int PropertyToID(string name)
		{
			if (!propertyIds.TryGetValue(name, out int id))
			{
				id = propertyIds.Count + 1;
				propertyIds[name] = id;
			}
			return id;
		}
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public int renderQueue = -1;
		internal readonly Dictionary<string, string> tags = new Dictionary<string, string>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		/// <summary>A copy of the material, as Renderer.materials makes for its renderer.</summary>
		public Material(Material source)
		{
			shader = source.shader;
			color = source.color;
			renderQueue = source.renderQueue;
			foreach (var tag in source.tags) tags[tag.Key] = tag.Value;
			name = source.name;
		}

		public string GetTag(string tag, bool searchFallbacks)
		{
			return tags.TryGetValue(tag, out string value) ? value : "";
		}

		public bool SetPass(int pass) { return true; }
	}

	public static class GL
	{
		public const int TRIANGLES = 4;
		public const int TRIANGLE_STRIP = 5;

		public static void Begin(int mode) { }
		public static void End() { }
		public static void Color(Color c) { }
		public static void Vertex3(float x, float y, float z) { }
	}
}

namespace UnityEngine
{
	/// <summary>Holds the materials it would draw with; Renderer.materials gives this renderer's
	/// own copies, made on first use, as the engine does.</summary>
	public class Renderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
		bool instanced;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length == 0 ? null : sharedMaterials[0]; }
			set { sharedMaterials = new[] { value }; }
		}

		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					sharedMaterials = System.Array.ConvertAll(sharedMaterials, m => new Material(m));
					instanced = true;
				}
				return sharedMaterials;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
		[SerializeField] Transform[] boneList = new Transform[0];

		/// <summary>A copy of the bones; set it to change them.</summary>
		public Transform[] bones
		{
			get { return (Transform[])boneList.Clone(); }
			set { boneList = (Transform[])value.Clone(); }
		}
	}

	public static class RenderSettings
	{
		public static Rendering.AmbientMode ambientMode;
		public static Color ambientLight;
		public static float ambientIntensity = 1f;
	}

	public class ScriptableObject : Object
	{
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
	}

	public class Texture2D : Object
	{
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite();
		}
	}

	/// <summary>Loads assets from the folder GALMEZA_ASSET_PATH (assets/ under the working
	/// directory when unset), by their path under it. The art is not part of the project: an image
	/// that is there gives a texture of its size, and art that is not there a blank placeholder of
	/// the asked type.</summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			if (typeof(T) != typeof(Texture2D)) return (T)System.Activator.CreateInstance(typeof(T), true);
			string file = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("GALMEZA_ASSET_PATH") ?? "assets", path);
			byte[] header = new byte[24];
			if (System.IO.File.Exists(file))
			{
				using (var stream = System.IO.File.OpenRead(file)) stream.ReadAtLeast(header, header.Length, false);
			}
			// A PNG holds its width and height big-endian at bytes 16 and 20.
			bool png = header[1] == 'P' && header[2] == 'N' && header[3] == 'G';
			int width = png ? header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19] : 1;
			int height = png ? header[20] << 24 | header[21] << 16 | header[22] << 8 | header[23] : 1;
			return (T)(object)new Texture2D(width, height) { name = path };
		}
	}
}

namespace UnityEngine.Rendering
{
	public enum AmbientMode
	{
		Flat = 3,
	}
}
