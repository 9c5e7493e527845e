/*
 * Reads game commands from standard input until it ends. It registers three scenes and loads the
 * first. Each line may set a static flag, call a same-named public method on the level, run
 * frames, and then print one status line.
 */
using UnityEngine;

Time.timeScale = 1f;
// List order sets the build indices: Splash is 0, Level1 is 1 and MainMenu is 2.
Player.scenes = new() { ("Splash", () => new SplashScene().LoadScene()), ("Level1", Level1), ("MainMenu", () => { }) };
Player.Load(0);
GameplayControl level = null;
while (Console.ReadLine() is string line)
{
    GameplayControl.gameOver |= line == "lose";
    GameplayControl.numberOfEnemies -= line == "kill" ? 1 : 0;
    // level comes from the previous line's lookup, so it is null at first; an unknown method name
    // is skipped.
    level?.GetType().GetMethod(line)?.Invoke(level, null);
    // "wait 2.5" runs 25 frames, and any other line runs exactly one.
    for (var frame = 0; frame < (line.StartsWith("wait ") ? float.Parse(line[5..]) * 10 : 1); frame++)
    {
        Player.Frame();
    }
    // The level is looked up again because a scene load replaces every behaviour.
    level = Player.behaviours.OfType<GameplayControl>().FirstOrDefault();
    var menus = level?.GetType().GetFields().Where(f => f.GetValue(level) is Menu m && m.gameObject.activeSelf).Select(f => f.Name);
    Console.WriteLine($"{Player.scenes[Player.activeScene].name} menu={string.Join(",", menus ?? [])} tutorial={level?.tutorial.activeSelf} timeScale={Time.timeScale} ads={UnityEngine.Advertisements.Advertisement.shown} UnlockedLevel={PlayerPrefs.GetInt("UnlockedLevel")} Panel={PlayerPrefs.GetInt("Panel")}");
}

static void Level1()
{
    var gameplay = new Menu();
    new GameplayControl
    {
        menuManager = new() { currentMenu = gameplay },
        gameplayPanel = gameplay,
        pausePanel = Hidden(),
        gameOverPanel = Hidden(),
        levelClearPanel = Hidden(),
        loadingPanel = Hidden(),
        tutorial = new() { activeSelf = false },
        showTut = true,
        numOfEnemies = 2
    };
}

static Menu Hidden() => new() { gameObject = { activeSelf = false } };
