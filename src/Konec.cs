/*
 * Says whether sound is on; the shooter's scripts read it before they play a sound.
 */
using UnityEngine;

public class Konec : MonoBehaviour {
	public static bool estzvuk = true;
}
