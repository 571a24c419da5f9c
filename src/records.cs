/*
 * Holds one inspector-assigned object reference and has no behaviour of its own.
 */
using UnityEngine;

public class records : MonoBehaviour
{
    public GameObject anal1;
}
