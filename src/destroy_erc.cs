/*
 * On start, activates recl if any network is reachable; otherwise only this component is disabled.
 */
using UnityEngine;

public class destroy_erc : MonoBehaviour
{
    public GameObject recl;

    public void Start()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
            recl.SetActive(true);
        else
            this.enabled = false;
    }
}
