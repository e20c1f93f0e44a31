// Stand-in for the Unity engine (UnityEngine): shaders, materials and GL. Drawing keeps the values
// it is given and draws nothing.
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

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public bool SetPass(int pass) { return true; }
	}

	public static class GL
	{
		public const int TRIANGLES = 4;
		public const int TRIANGLE_STRIP = 5;

		internal static int mode = -1;
		internal static Color color;
		internal static readonly List<Vector3> vertices = new List<Vector3>();

		public static void Begin(int mode)
		{
			GL.mode = mode;
			vertices.Clear();
		}
		public static void End() { mode = -1; }
		public static void Color(Color c) { color = c; }
		public static void Vertex3(float x, float y, float z) { vertices.Add(new Vector3(x, y, z)); }
	}
}

namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
