/*
 * Registers with BepInEx, starts logging, then applies the assembly's Harmony patches.
 */
using BepInEx;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;

namespace Close_EA_popup
{
    [BepInPlugin(ModInfo.PLUGIN_GUID, ModInfo.PLUGIN_NAME, ModInfo.PLUGIN_VERSION)]
    public class AutoClickerPlugin : BasePlugin
    {
        public override void Load()
        {
            // Set before Init, which names the log source from this prefix.
            ModLog.LogPrefix = ModInfo.LOG_PREFIX;
            ModLog.Init();

            ModLog.Info("Close_EA_PopUp mod is loading...");

            new Harmony(ModInfo.HARMONY_ID).PatchAll();
        }
    }
}
