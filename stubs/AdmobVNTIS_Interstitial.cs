// A plain stand-in for the interstitial ad plug-in: no ad service here, it writes a line instead.
using UnityEngine;

public class AdmobVNTIS_Interstitial
{
    public static void _showInterstitial()
    {
        Debug.Log("interstitial ad shown");
    }
}
