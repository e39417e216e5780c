/*
 * Declares four enums of bloom settings, where only BloomScreenBlendMode gives its members
 * explicit numeric values, 0 and 1.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
        Basic,		
        Complex,	
    }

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

    public enum LensflareStyle34 
    {
        Ghosting,      
        Anamorphic,		
        Combined,		
    }
}
