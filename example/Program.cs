// Plays the host: BepInEx loads the plugin, then the game shows its popup and loads scenes.
using System;
using System.Reflection;
using System.Threading;
using BepInEx;
using Close_EA_popup;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

BepInPlugin plugin = typeof(AutoClickerPlugin).GetCustomAttribute<BepInPlugin>();
Console.WriteLine($"Loading [{plugin.Name} {plugin.Version}]");
new AutoClickerPlugin().Load();

GameObject popup = new("Hello Message", new GameObject("Canvas"));
new GameObject("Close", new GameObject("ButtonLayout", new GameObject("Window", popup))).AddComponent<Button>().onClick.AddListener(() => popup.SetActive(false));

// With no arguments only ForestMenu loads, the scene where the plugin clicks Close.
foreach (string sceneName in args.Length > 0 ? args : new[] { "ForestMenu" })
{
    SceneManager.LoadScene(sceneName);
    // Waits before reporting, so a search running on another thread has time to click.
    Thread.Sleep(500);
    Console.WriteLine($"After {sceneName}: popup {(popup.activeSelf ? "open" : "closed")}");
}

// A game keeps running, so a search still going can end.
Thread.Sleep(6000);
