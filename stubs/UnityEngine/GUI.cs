// A stand-in for the Unity engine, which does not run outside Unity: the immediate-mode GUI, which
// records what it draws each frame for the example to print and hands a pending click to the first
// control whose rect holds it, and the plain values that the scripts use.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		// What this frame draws: kind, text or texture name, rect.
		public static readonly List<(string kind, string text, Rect rect)> drawn = new List<(string kind, string text, Rect rect)>();

		static bool Take(Rect rect)
		{
			if (!(Engine.click is Vector2 point) || !rect.Contains(point))
				return false;
			Engine.click = null;
			return true;
		}

		public static void Box(Rect position, string text) => drawn.Add(("box", text, position));

		public static void Label(Rect position, string text) => drawn.Add(("label", text, position));

		public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);

		public static bool Button(Rect position, string text)
		{
			drawn.Add(("button", text, position));
			return Take(position);
		}

		public static bool Button(Rect position, Texture image) => Button(position, image.name);

		public static void DrawTexture(Rect position, Texture image) => drawn.Add(("texture", image.name, position));

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => DrawTexture(position, image);

		// Each cell a choice, xCount to a row.
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			var cells = new Rect[texts.Length];
			for (int i = 0; i < texts.Length; i++)
			{
				cells[i] = new Rect(position.x + i % xCount * position.width / xCount, position.y + i / xCount * position.height / rows, position.width / xCount, position.height / rows);
				if (Take(cells[i]))
					selected = i;
			}
			for (int i = 0; i < texts.Length; i++)
				drawn.Add((i == selected ? "choice*" : "choice", texts[i], cells[i]));
			return selected;
		}

		// A click on the slider sets the value under the point.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Engine.click is Vector2 point && Take(position))
				value = leftValue + (point.x - position.x) / position.width * (rightValue - leftValue);
			drawn.Add(("slider", value.ToString(CultureInfo.InvariantCulture), position));
			return value;
		}
	}

	public class GUIStyle
	{
	}

	public class GUISkin : Object
	{
		public GUIStyle GetStyle(string styleName) => new GUIStyle();
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public enum ScaleMode
	{
		ScaleToFit
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	// Holds its Euler angles, in degrees.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}
}
