/*
 * Lists lens flare styles, each pinned to an explicit integer value.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum LensflareStyle34
    {
        Ghosting = 0,
        Anamorphic = 1,
        Combined = 2,
    }
}
