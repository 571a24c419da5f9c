/*
 * The jump level's screen object, turned on by StartLvL2 when the level starts.
 */
using UnityEngine;

public class telik : MonoBehaviour {
}
