/*
 * Selects one of seven anti-aliasing methods for an image effect.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode
    {
        FXAA2,
	    FXAA3Console,
	    FXAA1PresetA,
	    FXAA1PresetB,
	    NFAA,
        SSAA,
        DLAA,
    }
}
