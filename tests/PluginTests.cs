/*
 * Each test drives scenes through SceneManager.LoadScene and then checks the popup's activeSelf or
 * waits for text in the shared log. The plugin is loaded once, in the static constructor, with the
 * console redirected to a single StringWriter. Before acting, each test notes how long the log is,
 * so its checks read only output that came afterwards. The tests expect a ForestMenu load to close
 * a popup that already exists, a later popup to be caught by a retry, and a search that never
 * finds one to give up with a log line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Close_EA_popup;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PluginTests
{
    private static readonly StringWriter Output = new();

    // Loaded once, as the host does: Harmony patches are process-wide.
    static PluginTests()
    {
        Console.SetOut(Output);
        new AutoClickerPlugin().Load();
    }

    // Console.SetOut wraps the writer in one that locks itself while writing.
    private static string LogSince(int from)
    {
        lock (Console.Out)
            return Output.ToString().Substring(from);
    }

    // Objects live on: a click deactivates the popup, so later tests find none.
    private static GameObject ShowPopup()
    {
        GameObject popup = new("Hello Message", new GameObject("Canvas"));
        new GameObject("Close", new GameObject("ButtonLayout", new GameObject("Window", popup))).AddComponent<Button>().onClick.AddListener(() => popup.SetActive(false));
        return popup;
    }

    private static async Task AssertLoggedWithin10Seconds(string line, int from)
    {
        // Polls every 50 ms for up to 10000 ms, so at most 200 waits; the Assert after the loop
        // then reports the whole log if the line never came.
        for (int waited = 0; waited < 10000 && !LogSince(from).Contains(line); waited += 50)
            await Task.Delay(50);
        Assert.Contains(line, LogSince(from));
    }

    [Fact]
    public void LoadLogsUnderPluginSource()
    {
        Assert.Contains("[Info   :Close EA PopUp] Close_EA_PopUp mod is loading...", LogSince(0));
    }

    [Fact]
    public void ForestMenuClicksCloseAndOtherScenesLeaveThePopup()
    {
        GameObject popup = ShowPopup();
        // Offset into the log, taken before the loads so the check below ignores older output.
        int from = LogSince(0).Length;

        // Title must leave the popup open; the ForestMenu load must close it before LoadScene
        // returns, since the check follows straight after it.
        SceneManager.LoadScene("Title");
        Assert.True(popup.activeSelf);

        SceneManager.LoadScene("ForestMenu");
        Assert.False(popup.activeSelf);
        Assert.Contains("EA Popup closed successfully!", LogSince(from));
    }

    [Fact]
    public async Task PopupShownAfterTheSceneLoadsIsClickedOnARetry()
    {
        int from = LogSince(0).Length;
        SceneManager.LoadScene("ForestMenu");
        // Delay so the popup appears only after the search has started, which means only a retry
        // can find it.
        await Task.Delay(300);
        ShowPopup();

        await AssertLoggedWithin10Seconds("EA Popup closed successfully!", from);
    }

    [Fact]
    public async Task SearchGivesUpAfter50Attempts()
    {
        int from = LogSince(0).Length;
        Stopwatch stopwatch = Stopwatch.StartNew();
        SceneManager.LoadScene("ForestMenu");

        await AssertLoggedWithin10Seconds("EA Popup search stopped after 50 attempts.", from);
        // The give-up must come no sooner than 4.5 s, so the 50 attempts are spread out and not
        // run back to back.
        Assert.True(stopwatch.Elapsed >= TimeSpan.FromSeconds(4.5));
    }
}
