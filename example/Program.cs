// The engine's part, which a real Unity does from its scene files: builds the four scenes the
// scripts load, runs the frames, clicks the buttons typed on standard input and prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    public static void Main()
    {
        Console.WriteLine(Open());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Play(line.Trim()));
        }
    }

    /// <summary>
    /// Registers the scenes and opens the menu on an empty scene.
    /// </summary>
    public static string Open()
    {
        GameObject.scene.Clear();
        Application.scenes["Menue"] = Menue;
        Application.scenes["Game"] = Game;
        Application.scenes["Win"] = Win;
        Application.scenes["Tied"] = Tied;
        Application.LoadLevel("Menue");
        return Settle();
    }

    /// <summary>
    /// Clicks the active button of that name, then runs the frames and returns the screen.
    /// </summary>
    public static string Play(string name)
    {
        Button button = GameObject.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name);
        if (button == null)
        {
            return "There is no button " + name + " here.";
        }
        button.onClick();
        return Settle();
    }

    /// <summary>
    /// Runs frames until no coin falls and a loaded scene has started.
    /// </summary>
    static string Settle()
    {
        while (Application.Frame() || GameObject.FindObjectsOfType<Rigidbody>().Any(body => body.useGravity))
        {
        }
        return Screen();
    }

    /// <summary>
    /// The scene, what it shows, the board read from where the coins lie, and the listener.
    /// </summary>
    static string Screen()
    {
        string screen = Application.loadedLevelName + "\nshown:";
        foreach (Image image in GameObject.FindObjectsOfType<Image>())
        {
            screen += " " + image.gameObject.name + (image.sprite == null ? "" : " (" + image.sprite.name + ")");
        }
        if (Application.loadedLevelName == "Game")
        {
            string[,] board = new string[6, 7];
            foreach (Coin coin in GameObject.FindObjectsOfType<Coin>())
            {
                Vector3 position = coin.transform.position;
                board[(int)Math.Round(2.5f - position.y), (int)Math.Round(position.x + 3)] = coin.gameObject.name == "RedCoin" ? "R" : "Y";
            }
            for (int row = 0; row < 6; row++)
            {
                screen += "\n" + string.Join(" ", Enumerable.Range(0, 7).Select(column => board[row, column] ?? "."));
            }
        }
        return screen + "\nlistener: " + (Camera.main.GetComponent<AudioListener>().enabled ? "on" : "off");
    }

    static void Menue()
    {
        MainCamera();
        MenueScript menue = new GameObject("Menue").AddComponent<MenueScript>();
        menue.defaultMenue = Shown("DefaultMenue", true);
        menue.optionMenue = Shown("OptionMenue", false);
        menue.credits = Shown("Credits", false);
        menue.soundTextOn = Shown("SoundOn", true);
        menue.soundTextOff = Shown("SoundOff", false);
        menue.soundObject = new GameObject("GameObject");
        menue.soundObject.AddComponent<SoundScript>();
        AddButton("ToGame", menue.ToGame);
        AddButton("Options", menue.Options);
        AddButton("Credits", menue.Credits);
        AddButton("Default", menue.Default);
        AddButton("Sound", menue.Sound);
    }

    static void Game()
    {
        MainCamera();
        GameMaster master = new GameObject("GameMaster").AddComponent<GameMaster>();
        Shown("RedsTurn", true);
        Shown("YellowsTurn", true);
        GameObject redCoin = CoinPrefab("RedCoin");
        GameObject yellowCoin = CoinPrefab("YellowCoin");
        for (int column = 0; column < 7; column++)
        {
            // Slots from the bottom up, so that each knows the one below.
            GameObject lower = null;
            for (float y = -2.5f; y < 3; y++)
            {
                GameObject slot = new GameObject("Slot");
                slot.transform.position = new Vector3(column - 3, y, 0.5f);
                slot.AddComponent<Collider>().isTrigger = true;
                slot.AddComponent<Collide>().lower = lower;
                lower = slot;
            }
            UI_Game button = AddButton("Button" + (column + 1), null).AddComponent<UI_Game>();
            button.transform.position = new Vector3(column - 3, 3.5f, 0.5f);
            button.gameMaster = master.gameObject;
            button.redCoin = redCoin;
            button.yellowCoin = yellowCoin;
            button.attachedCollider = lower;
            button.GetComponent<Button>().onClick = button.Drop;
        }
        AddButton("BackMenue", master.BackMenue);
    }

    // The Win scene is the Tied scene with the winner's image.
    static void Win()
    {
        Tied();
        GameObject winner = new GameObject("img_Winner");
        winner.AddComponent<Image>();
        UI_Win ui = winner.AddComponent<UI_Win>();
        ui.red = new Sprite { name = "red" };
        ui.yellow = new Sprite { name = "yellow" };
    }

    static void Tied()
    {
        MainCamera();
        UI_Win again = AddButton("Again", null).AddComponent<UI_Win>();
        again.GetComponent<Button>().onClick = again.Again;
        UI_Win menu = AddButton("Menu", null).AddComponent<UI_Win>();
        menu.GetComponent<Button>().onClick = menu.Menu;
    }

    static void MainCamera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();
    }

    // A panel, label or marker: the screen lists it while it is active.
    static GameObject Shown(string name, bool active)
    {
        GameObject shown = new GameObject(name);
        shown.AddComponent<Image>();
        shown.SetActive(active);
        return shown;
    }

    // A button named after the method its click calls.
    static GameObject AddButton(string name, Action click)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>().onClick = click;
        return button;
    }

    // Kept out of the scene, as Unity keeps a prefab among the assets.
    static GameObject CoinPrefab(string name)
    {
        GameObject coin = new GameObject(name);
        GameObject.scene.Remove(coin);
        coin.AddComponent<Coin>();
        coin.AddComponent<Rigidbody>();
        coin.AddComponent<Collider>();
        return coin;
    }
}
