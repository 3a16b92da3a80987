// Stand-in for the Unity engine: textures, GUI textures and texts, and the immediate-mode GUI.
// What the GUI draws is kept for the host to show, in place of a renderer.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	// A blank placeholder of a size.
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;

		// In pixels from the bottom left of the screen, as Input.mousePosition.
		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x,
			transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUIStyle
	{
		public static GUIStyle none => new GUIStyle();
	}

	public static class GUI
	{
		public static int depth;
		public static bool enabled = true;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		// The open groups: offset in GUI space and clip rect on screen (top left origin).
		static readonly Stack<(float x, float y, Rect clip)> groups = new Stack<(float, float, Rect)>();
		static float offsetX, offsetY;
		static Rect clip;

		internal static void Reset()
		{
			groups.Clear();
			matrix = Matrix4x4.identity;
			offsetX = offsetY = 0f;
			clip = new Rect(0f, 0f, Screen.width, Screen.height);
		}

		static Rect OnScreen(Rect r) =>
			new Rect((offsetX + r.x) * matrix.m00, (offsetY + r.y) * matrix.m11, r.width * matrix.m00, r.height * matrix.m11);

		public static void BeginGroup(Rect position)
		{
			groups.Push((offsetX, offsetY, clip));
			clip = Rect.Intersect(clip, OnScreen(position));
			offsetX += position.x;
			offsetY += position.y;
		}

		public static void EndGroup() => (offsetX, offsetY, clip) = groups.Pop();

		// Keeps what was drawn with its visible rect, from the bottom left as the mouse; returns that rect.
		static Rect Draw(Rect position, string what)
		{
			Rect visible = Rect.Intersect(clip, OnScreen(position));
			visible.y = Screen.height - visible.y - visible.height;
			if (visible.width > 0f && visible.height > 0f)
				Engine.drawn.Add((what, visible));
			return visible;
		}

		public static void DrawTexture(Rect position, Texture image) => Draw(position, image ? image.name : "none");

		public static void Label(Rect position, string text, GUIStyle style) => Draw(position, "\"" + text + "\"");

		// True when this frame's mouse release lies inside the button's visible part.
		public static bool Button(Rect position, Texture image, GUIStyle style) =>
			Draw(position, "button " + (image ? image.name : "none")).Contains(Input.mousePosition) && Input.buttonUp;
	}
}
