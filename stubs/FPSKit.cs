// Stand-in for the first-person shooter kit's player, camera and input components that the
// scripts read and set.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;
	public float maximumHitPoints = 100;
	public float armorPoints;

	// Adds the amount, up to the maximum; the scripts pass false for the flag, which is not used.
	public void HealPlayer(float amount, bool flag)
	{
		hitPoints = Mathf.Min(hitPoints + amount, maximumHitPoints);
	}
}

public class CameraControl : MonoBehaviour
{
	public GameObject playerObj;
}

// The player's input flags, which the on-screen controls set.
public class InputControl : MonoBehaviour
{
	public bool fireHold, jumpHold, jumpPress, reloadPress, useHold, zoomHold;
	public bool selectWeap1Press, selectWeap2Press, selectWeap3Press, selectWeap4Press, selectWeap5Press,
		selectWeap6Press, selectWeap7Press, selectWeap8Press, selectWeap9Press;
	public float moveX, moveY;
}
