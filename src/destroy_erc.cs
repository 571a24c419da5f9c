using System;
using UnityEngine;

[Serializable]
public partial class destroy_erc : MonoBehaviour
{
    public GameObject recl;

    public virtual void Start()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
            recl.SetActive(true);
        else
            this.enabled = false;
    }
}
