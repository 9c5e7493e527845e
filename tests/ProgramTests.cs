/*
 * Runs the program's entry point on scripted input after resetting the saved prefs and the ad
 * counter. It then matches the printed status lines against a regex.
 */
using UnityEngine;
using Xunit;

public class ProgramTests
{
    [Theory]
    [InlineData("", "^Splash.*\nLevel1")]
    [InlineData("wait 6.4\nwait 0.2", "True.*\n.*False.*$")]
    [InlineData("Pause\nwait 10\nResume", "pausePanel.*True.*07.*\n.*gameplayPanel.*=1 ")]
    [InlineData("lose\nwait 6.9\nwait 0.2", "menu= .*\n.*gameOverPanel.*07 ads=1")]
    [InlineData("kill\nkill\nwait 7.5", "levelClearPanel.*07 ads=1 UnlockedLevel=2")]
    [InlineData("Next", "MainMenu .*Panel=1")]
    [InlineData("MainMenu", "MainMenu .*Panel=0", 1)]
    [InlineData("lose\nwait 8\nRestart", "gameplayPanel.*True.*=1 .*$")]
    [InlineData("kill\nkill\nwait 1\nlose", "gameplayPanel.*$")]
    [InlineData("lose\nkill\nkill\nwait 8\nResume\nwait 8", "ads=1 UnlockedLevel=0.*$")]
    [InlineData("kill\nkill\nwait 7.5", "levelClearPanel.*UnlockedLevel=5", 5)]
    public void PlaysTheJobs(string input, string expected, int saved = 0)
    {
        PlayerPrefs.SetInt("UnlockedLevel", saved);
        // Prefs and the ad count are static, so they carry over between cases unless they are set
        // here.
        PlayerPrefs.SetInt("Panel", saved);
        UnityEngine.Advertisements.Advertisement.shown = 0;
        var output = new StringWriter();
        // The fixed prefix runs 29 frames and then 6. With empty input, the first case expects
        // Splash on the first line and Level1 on the second.
        Console.SetIn(new StringReader("wait 2.9\nwait 0.6\n" + input));
        Console.SetOut(output);
        typeof(Player).Assembly.EntryPoint.Invoke(null, [null]);
        // "." stops at a newline, so each "\n" in a pattern marks the move to the next status
        // line.
        Assert.Matches(expected, output.ToString());
    }
}
