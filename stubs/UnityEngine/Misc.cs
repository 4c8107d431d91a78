// Stands in for Unity 4's small engine classes and enums: Debug, TextEditor, GUIContent, GUIUtility, Space, RuntimePlatform, FontStyle.
using System;

namespace UnityEngine
{
	public enum Space { World, Self }
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	// Stdout holds the player's screen: logs go to stderr, and only when UNITY_LOG is set.
	public static class Debug
	{
		static readonly bool on = Environment.GetEnvironmentVariable("UNITY_LOG") != null;
		public static void Log(object message) { if (on) Console.Error.WriteLine(message); }
	}

	public class GUIContent
	{
		public string text;
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
	}

	public static class GUIUtility
	{
		public static string systemCopyBuffer = "";
	}

	// Copy puts the selected text (all of it after OnFocus) on the clipboard.
	public class TextEditor
	{
		public GUIContent content = new GUIContent("");
		bool selected;
		public void OnFocus() { selected = true; }
		public void Copy() { if (selected) GUIUtility.systemCopyBuffer = content.text; }
	}
}
