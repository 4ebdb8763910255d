// The engine's part: loads the game's one scene, runs its frames and hands it the buttons.
using System;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    private static GameObject menuPanel;
    private static Text loadText;

    /// <summary>
    /// Reads the fields Load sets, so it works only after Load; an active menu panel wins over the
    /// load text.
    /// </summary>
    public static string Screen => menuPanel.activeSelf ? "Menu" : "Load: " + loadText.text;

    public static GameController Load(GameController.LoadType loadType)
    {
        // Constructing any engine object adds it to the list that FindObjectOfType searches.
        new AdsManager();
        menuPanel = new GameObject();
        var loadPanel = new GameObject();
        loadText = new Text();
        var game = new GameController { crushDelay = 5, ADS_ENABLE = true };
        foreach (var (name, value) in new (string, object)[]
        {
            ("MenuPanel", menuPanel), ("LoadPanel", loadPanel), ("Panels", new[] { menuPanel, loadPanel }),
            ("LoadText", loadText), ("loadType", loadType), ("appodealDelay", new Vector2 { x = 10, y = 20 })
        })
        {
            // The fields are non-public, hence reflection; a name with no such field makes
            // GetField return null and this line throw.
            typeof(GameController).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, value);
        }
        // Start runs only after every field above is set.
        game.SendMessage("Start");
        return game;
    }

    public static void Main(string[] args)
    {
        var game = Load(Enum.Parse<GameController.LoadType>(args.Length > 0 ? args[0] : "LOADING"));
        // Reading on a task keeps frames ticking while no line has been typed.
        var line = Task.Run(Console.ReadLine);
        var shown = "";
        while (!Application.isQuitting)
        {
            if (line.IsCompleted)
            {
                switch (line.Result)
                {
                    // A null line means input has ended, which stops the program; unknown commands
                    // fall through.
                    case null:
                        return;
                    case "play":
                        game.OnPlay();
                        break;
                    case "quit":
                        game.OnQuit();
                        break;
                }
                line = Task.Run(Console.ReadLine);
            }
            // Each pass adds 0.1 game seconds and then sleeps 100 ms.
            game.Tick(0.1f);
            if (Screen != shown)
            {
                Console.WriteLine(shown = Screen);
            }
            Task.Delay(100).Wait();
        }
    }
}
