/*
 * Lists a basic and a complex tweak mode with fixed integer values.
 */
namespace UnityStandardAssets.ImageEffects
{
  public enum TweakMode34
  {
    Basic = 0,
    Complex = 1,
  }
}
