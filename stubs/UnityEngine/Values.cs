// Stand-in for the Unity engine: its values, textures and file loading, only what the game and the example call.
using System;
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public static readonly Vector2 zero = new Vector2(0f, 0f);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color32(Color color)
		{
			return new Color32(Color.ToByte(color.r), Color.ToByte(color.g), Color.ToByte(color.b), Color.ToByte(color.a));
		}

		private static byte ToByte(float value)
		{
			return (byte)Math.Round(Math.Clamp(value, 0f, 1f) * 255f);
		}
	}

	public struct Color32
	{
		public byte r;

		public byte g;

		public byte b;

		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 color)
		{
			return new Color(color.r / 255f, color.g / 255f, color.b / 255f, color.a / 255f);
		}
	}

	public enum TextureFormat
	{
		RGB24
	}

	public class Texture : Object
	{
	}

	// Holds the bytes of its picture as they are; nothing is decoded here.
	public class Texture2D : Texture
	{
		internal byte[] data;

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
		}
	}

	// Reads the file that its file:// URL names; a missing file fails.
	public class WWW : IDisposable
	{
		private string path;

		private byte[] bytes;

		public WWW(string url)
		{
			this.path = url.Substring("file://".Length);
			this.bytes = File.ReadAllBytes(this.path);
		}

		public void LoadImageIntoTexture(Texture2D texture)
		{
			texture.data = this.bytes;
			texture.name = Path.GetFileNameWithoutExtension(this.path);
		}

		public void Dispose()
		{
			this.bytes = null;
		}
	}
}
