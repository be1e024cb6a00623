// Stand-in for the native SDK's Java class com.sdk.pub.Game on the Android device: it answers each
// command with the reply set for it, or else with the envelope that it received.
using System.Collections.Generic;
using UnityForAndroid;

namespace com.sdk.pub
{
    public static class Game
    {
        public static Dictionary<int,string> Replies = new Dictionary<int,string> { {9, "NO"}, {10, "-1"} };

        public static string U3dToSdk(string jsonStr)
        {
            int cmd = Header.DecodeJson(jsonStr).Cmd;
            return Replies.TryGetValue(cmd, out string reply) ? reply : jsonStr;
        }
    }
}
