// Stand-in for the engine maker's cross-platform input asset, not that asset: hands on to Input, whose
// values the host sets.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name)
        {
            return Input.GetAxis(name);
        }
    }
}
