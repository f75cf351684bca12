/*
 * Queues short messages and shows them one at a time in a box near the bottom of the screen. Toast
 * must be called from OnGUI on every pass; it advances the queue only on Layout events, while
 * other event types just redraw the current message.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public class GUIToast
{
	static List<string> queue = new List<string>();

	static bool   showing = false;

	static string message = string.Empty;
	static Stopwatch stopwatch = new Stopwatch();

	public delegate void EmptyHandler();
	public static event EmptyHandler OnEmpty;

	public static bool Empty {
	get { return !showing && queue.Count == 0; }
	}

	public static void Add(string message)
	{
		queue.Add(message);
	}

	public static void Toast()
	{
		if (Event.current.type == EventType.Layout) {
			if (stopwatch.IsRunning) {
				// Each message is drawn for 2000 ms and then hidden for a 100 ms gap before the
				// next one is taken.
				if (stopwatch.ElapsedMilliseconds < 2000) {
					showing = true;
					Draw();
				} else if (stopwatch.ElapsedMilliseconds < 2100) {
					showing = false;
				} else {
					showing = false;
					stopwatch.Stop();
				}
			} else if (queue.Count > 0) {
				message = queue[0];
				queue.RemoveAt(0);
				stopwatch.Reset();
				stopwatch.Start();
				showing = true;
				Draw();
			} else if (OnEmpty != null) {
				OnEmpty();
			}
		} else {
			if (showing) Draw();
		}
	}

	static void Draw()
	{
		GUIScale.Begin();
		GUILayout.BeginArea (new Rect (0, GUIScale.height * 4/5, GUIScale.width, GUIScale.height));
		GUILayout.BeginHorizontal ();
		GUILayout.FlexibleSpace ();
		GUIStyle s = new GUIStyle (GUI.skin.textArea);
		s.padding.left = 10;
		s.padding.right = 10;
		s.alignment = TextAnchor.MiddleCenter;
		s.wordWrap = false;
		// The text is measured unwrapped, then wrapping is turned on, so long messages are capped
		// at the screen width.
		float x = s.CalcSize (new GUIContent (message)).x;
		s.wordWrap = true;
		GUILayout.Label (message, s, GUILayout.Width (Mathf.Min (x, GUIScale.width)));
		GUILayout.FlexibleSpace ();
		GUILayout.EndHorizontal ();
		GUILayout.EndArea ();
		GUIScale.End();
	}
}
