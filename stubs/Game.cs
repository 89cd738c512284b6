// Stands in for the Unity engine, the game, BepInEx with HarmonyX, and LethalLib.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
    public class GameObject
    {
    }

    public class ScriptableObject
    {
        public static T CreateInstance<T>() where T : new()
        {
            return new T();
        }
    }

    public class AssetBundle
    {
        private string[] assetNames;

        public static AssetBundle LoadFromFile(string path)
        {
            // Reads the file as plain text, one asset name per line, where Unity parses a binary
            // bundle; a missing file gives null.
            return File.Exists(path) ? new AssetBundle { assetNames = File.ReadAllLines(path) } : null;
        }

        public T LoadAsset<T>(string name) where T : class, new()
        {
            // Gives a fresh blank T when the name is listed, not the stored asset Unity would
            // return.
            return Array.IndexOf(assetNames, name) >= 0 ? new T() : null;
        }
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public class BaseUnityPlugin
    {
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public string sourceName;

        public void LogInfo(object data)
        {
            Console.WriteLine($"[Info:{sourceName}] {data}");
        }
    }

    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName)
        {
            return new ManualLogSource { sourceName = sourceName };
        }
    }
}

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type)
        {
            harmony.CreateClassProcessor(type).Patch();
        }
    }
}

namespace LethalLib.Modules
{
    public static class NetworkPrefabs
    {
        /// <summary>
        /// Only prints here, where LethalLib registers the prefab for networking.
        /// </summary>
        public static void RegisterNetworkPrefab(GameObject prefab)
        {
            Console.WriteLine($"Network prefab: {prefab}");
        }
    }

    public static class Utilities
    {
        public static void FixMixerGroups(GameObject prefab)
        {
            Console.WriteLine($"Mixer groups fixed: {prefab}");
        }
    }

    public class Levels
    {
        public enum LevelTypes
        {
            All
        }
    }

    public static class Items
    {
        public static void RegisterScrap(Item spawnableItem, int rarity, Levels.LevelTypes levelFlags)
        {
            Console.WriteLine($"Scrap: {spawnableItem}, rarity {rarity} on {levelFlags} levels");
        }

        public static void RegisterShopItem(Item shopItem, TerminalNode buyNode1, TerminalNode buyNode2, TerminalNode itemInfo, int price)
        {
            Console.WriteLine($"Shop: {shopItem} for {price}, info \"{itemInfo.displayText}\"");
        }
    }
}

public class Item : ScriptableObject
{
    public GameObject spawnPrefab = new GameObject();
}

public class TerminalNode : ScriptableObject
{
    public bool clearPreviousText;
    public string displayText;
}

public static class Game
{
    static void Main()
    {
        typeof(NorvoNex.renranix).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(new NorvoNex.renranix(), BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
