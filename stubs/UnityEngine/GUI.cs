// Stand-in for the Unity engine (not the engine itself): immediate-mode GUI and gizmos. Nothing is
// rendered; what a frame draws is kept so that the host can print or check it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>One thing drawn: a texture (with the part of it sampled), a button, or a gizmo sphere.</summary>
	public class Drawn
	{
		public string kind;
		public Texture2D texture;
		public Rect rect;
		public Rect texCoords = new Rect(0, 0, 1, 1);
		public Color color;
		public Vector3 center;
		public float radius;
	}

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
	}

	public static class GUI
	{
		public static List<Drawn> drawn = new List<Drawn>();
		/// <summary>The frame's click, until a button takes it.</summary>
		internal static Vector2? click;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			drawn.Add(new Drawn { kind = "texture", texture = image, rect = position });
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture2D image, Rect texCoords)
		{
			drawn.Add(new Drawn { kind = "texture", texture = image, rect = position, texCoords = texCoords });
		}

		/// <summary>True when the frame's click lies inside the rect; the first button hit takes it.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add(new Drawn { kind = "button", texture = style.normal.background, rect = position });
			if (click.HasValue && position.Contains(click.Value)) {
				click = null;
				return true;
			}
			return false;
		}
	}

	public static class Gizmos
	{
		public static Color color;
		public static List<Drawn> drawn = new List<Drawn>();

		public static void DrawSphere(Vector3 center, float radius)
		{
			drawn.Add(new Drawn { kind = "sphere", color = color, center = center, radius = radius });
		}
	}
}
