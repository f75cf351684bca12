/*
 * Scales immediate-mode GUI drawing so that layouts written for a screen 640 units tall fit the
 * real screen height. Begin and End must be paired, and nested pairs apply and restore the matrix
 * only at the outermost level.
 */
using UnityEngine;

public class GUIScale
{
	private static int semanticHeight = 640;

	public static float Scale {
		get {
			return scale;
		}
	}

	public static int width  { get { return scaledWidth  > 0 ? scaledWidth  : Screen.width; } }
	public static int height { get { return scaledHeight > 0 ? scaledHeight : Screen.height; } }

	private static float    scale       = 1f;
	private static Vector3  scaleVector = new Vector3(1f, 1f, 1f);

	private static int      scaledWidth = 0;
	private static int      scaledHeight = 0;

	private static Matrix4x4 originalMatrix;
	private static int depth = 0;

	public static void Begin() {
		if( depth++ > 0 ) { 
			return; 
		}

		// On a screen 1080 pixels tall, scale is 1.6875, so a screen 1920 pixels wide reports a
		// width of 1137.
		scale       = (float) Screen.height / semanticHeight;
		scaleVector.x = scale;
		scaleVector.y = scale;

		originalMatrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scaleVector);
		scaledWidth    = (int) (Screen.width  / scale);
		scaledHeight   = (int) (Screen.height / scale);
	}

	public static void End() {
		if( depth > 1 ) { 
			depth--;
			return; 
		} else if( depth == 1 ) {
			depth = 0;
		} else {
			return;
		}

		GUI.matrix = originalMatrix;

		// After the outermost End, width and height report the raw screen size.
		scale          = 1f;
		scaledWidth    = Screen.width;
		scaledHeight   = Screen.height;
	}
}
