using BepInEx;
using HarmonyLib;

namespace NoJumpStamina
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInProcess("valheim.exe")]
    public class Plugin : BaseUnityPlugin
    {
        public const string PluginGuid = "NoJumpStamina";
        public const string PluginName = "NoJumpStamina";
        public const string PluginVersion = "1.0.2";

        private void Awake()
        {
            new Harmony(PluginGuid).PatchAll(typeof(Plugin).Assembly);
        }
    }

    // Wraps Player.OnJump and Character.Jump.
    // Increments a depth counter for the duration of the original method so any
    // UseStamina calls it triggers can be suppressed by the patch below.
    [HarmonyPatch(typeof(Player), "OnJump")]
    internal static class PlayerOnJumpPatch
    {
        private static void Prefix() { JumpScope.Depth++; }
        /// <summary>
        /// Finalizer runs even if the original throws, so Depth always returns to its prior value.
        /// </summary>
        private static void Finalizer() { JumpScope.Depth--; }
    }

    [HarmonyPatch(typeof(Character), "Jump")]
    internal static class CharacterJumpPatch
    {
        private static void Prefix() { JumpScope.Depth++; }
        private static void Finalizer() { JumpScope.Depth--; }
    }

    // Local player only: skip the stamina deduction while we're inside a jump call.
    // UseStamina calls for other players go straight through.
    [HarmonyPatch(typeof(Player), "UseStamina")]
    internal static class PlayerUseStaminaPatch
    {
        /// <summary>
        /// Returning false skips the original UseStamina entirely; true lets it run unchanged.
        /// </summary>
        private static bool Prefix(Player __instance)
            => JumpScope.Depth == 0 || __instance != Player.m_localPlayer;
    }

    internal static class JumpScope
    {
        /// <summary>
        /// A counter rather than a flag keeps the scope open when one wrapped jump method runs
        /// inside the other.
        /// </summary>
        internal static int Depth;
    }
}
