// Stand-in for SteamVR input (Valve.VR): the controller is a device, so whoever plays it (the
// example's --hold, or a test) holds and releases the PlayAndStop button here.
using System.Collections.Generic;

namespace Valve.VR
{
    public enum SteamVR_Input_Sources { Any, LeftHand, RightHand }

    public class SteamVR_Action_Boolean
    {
        readonly HashSet<SteamVR_Input_Sources> holding = new HashSet<SteamVR_Input_Sources>();

        /// <summary>Whether that hand holds the button.</summary>
        public bool GetState(SteamVR_Input_Sources inputSource) => holding.Contains(inputSource);

        /// <summary>Holds (true) or releases (false) the button with that hand.</summary>
        public void SetState(SteamVR_Input_Sources inputSource, bool held)
        {
            if (held) holding.Add(inputSource); else holding.Remove(inputSource);
        }
    }

    public static class SteamVR_Actions
    {
        public static SteamVR_Action_Boolean default_PlayAndStop { get; } = new SteamVR_Action_Boolean();
    }
}
