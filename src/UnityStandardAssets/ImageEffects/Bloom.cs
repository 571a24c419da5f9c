/*
 * Lists three HDR bloom modes (auto, on, off) and two screen blend modes with fixed values.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode
    {
        Auto,
        On,
        Off,
    }

    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }
}
