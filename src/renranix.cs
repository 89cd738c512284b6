/*
 * Runs as a BepInEx plugin whose Awake loads an item from an asset bundle beside the plugin
 * assembly and registers it with LethalLib for networking, scrap spawning and the shop. It then
 * builds a terminal node, creates a logger and applies Harmony patches; these steps depend on the
 * item loaded first.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using LethalLib.Modules;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace NorvoNex
{
    [BepInPlugin(modGUID, modName, modVersion)]
    public class renranix : BaseUnityPlugin
    {
        private const string modGUID = "First.MyMod";
        private const string modName = "LethalCompany test Mod";
        private const string modVersion = "1.0.0.0";
        private readonly Harmony harmony = new Harmony(modGUID);
        private static renranix Instance;
        internal ManualLogSource mls;

        void Awake()
        {
            // Only the first plugin instance is kept; later ones leave Instance unchanged.
            if (Instance == null)
            {
                Instance = this;
            }

			// The bundle file must sit in the same folder as the plugin DLL.
			string assetBundlePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "laptopbundle");
            AssetBundle assetBundle = AssetBundle.LoadFromFile(assetBundlePath);
            Item myItem = assetBundle.LoadAsset<Item>("Assets/LaptopItem.asset");

            NetworkPrefabs.RegisterNetworkPrefab(myItem.spawnPrefab);
            Utilities.FixMixerGroups(myItem.spawnPrefab);
            // Spawn weight 1000, on every level type.
            Items.RegisterScrap(myItem, 1000, LethalLib.Modules.Levels.LevelTypes.All);
            
            TerminalNode myTerminalNode = ScriptableObject.CreateInstance<TerminalNode>();
            myTerminalNode.clearPreviousText = true;
            myTerminalNode.displayText = "Renranix";
            // Sold for a price of 1, with the new node passed alongside.
            Items.RegisterShopItem(myItem, null, null, myTerminalNode, 1);

            // The logger exists only from here, so the registration steps above log nothing
            // through it.
            mls = BepInEx.Logging.Logger.CreateLogSource(modGUID);
            mls.LogInfo("The test mod");

            // PatchAll is given only this plugin type, so Harmony applies only the patch
            // attributes declared on renranix itself, not on other classes in the assembly.
            harmony.PatchAll(typeof(renranix));
        }
    }
}
