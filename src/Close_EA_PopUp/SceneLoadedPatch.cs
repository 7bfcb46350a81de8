using HarmonyLib;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Threading.Tasks;

namespace Close_EA_popup
{
    /// <summary>
    /// Postfix on Unity's internal scene-loaded hook, so it runs after every scene load, not only
    /// the menu.
    /// </summary>
    [HarmonyPatch(typeof(SceneManager), "Internal_SceneLoaded")]
    public class SceneLoadedPatch
    {
        private static void Postfix(Scene scene)
        {
            if (scene.name == "ForestMenu")
            {
                // Not awaited; the postfix returns while the search keeps polling.
                SearchAndClickAsync();
            }
        }

        private static async Task SearchAndClickAsync()
        {
            int attempts = 0;
            // 50 attempts with 100 ms between them give the popup about 5 seconds to appear.
            while (attempts < 50)
            {
                attempts++;
                
                // یافتن دکمه با مسیر مشخص شده و کلیک روی آن
                Button closeButton = GameObject.Find("Canvas/Hello Message/Window/ButtonLayout/Close")?.GetComponent<Button>();
                
                if (closeButton != null)
                {
                    closeButton.onClick.Invoke(); // ارسال سیگنال کلیک
                    ModLog.Info("EA Popup closed successfully!");
                    return; // موفقیت‌آمیز بود، حلقه تمام می‌شود
                }

                await Task.Delay(100); // ۱۰۰ میلی‌ثانیه تاخیر قبل از تلاش مجدد
            }
            
            ModLog.Info("EA Popup search stopped after 50 attempts.");
        }
    }
}
