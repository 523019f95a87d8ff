// The example host, the program's start: it does what the Unity player would. It registers the
// scenes, loads scene 0, then reads one command a line and runs one frame after each.
using System;
using System.Globalization;
using System.Reflection;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host {

    const int FramesPerSecond = 50;

    // dotnet run --project example [-- PREFS_FILE]
    public static void Main(string[] args) {
        if (args.Length > 0) PlayerPrefs.Load(args[0]);
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
    }

    public static void Start() {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Frame(1f / FramesPerSecond);
    }

    public static void Run(string line) {
        Console.WriteLine("> " + line);
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        try {
            switch (words.Length > 0 ? words[0] : "") {
                case "click": Click(words[1]); break;
                case "wait": frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * FramesPerSecond); break;
                case "shoot": Shoot(words[1], words[2]); break;
                case "load": SceneManager.LoadScene(int.Parse(words[1])); break;
                case "state": State(); break;
                // Facebook's own UI covering (hide) or uncovering (show) the game.
                case "facebook":
                    FB.OnHideUnity(words[1] == "show");
                    Console.WriteLine("time scale " + Time.timeScale);
                    break;
                case "quit": Engine.quit = true; return;
                default: Console.WriteLine("unknown command: click NAME, wait SECONDS, shoot N head|body, load N, state, facebook hide|show, quit"); return;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
            Console.WriteLine("bad command " + line);
        }
        for (int i = 0; i < frames; i++) Engine.Frame(1f / FramesPerSecond);
    }

    static void Click(string name) {
        var handler = Scenes.screen?.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (handler == null) Console.WriteLine("no button " + name);
        else handler.Invoke(Scenes.screen, null);
    }

    // The player fires at lion N: the hit box, then the bullet, get the trigger during the shot.
    static void Shoot(string lion, string part) {
        var hitBox = GameObject.Find("Lion" + lion + " " + part);
        if (hitBox == null) {
            Console.WriteLine("nothing to shoot");
            return;
        }
        var bullet = GameObject.Find("Bullet");
        StaticScript.isShoot = true;
        Engine.Trigger(hitBox, bullet.GetComponent<Collider>());
        Engine.Trigger(bullet, hitBox.GetComponent<Collider>());
        StaticScript.isShoot = false;
    }

    static void State() {
        Console.WriteLine("scene " + Engine.scene + ", volume " + AudioListener.volume + ", time scale " + Time.timeScale);
        foreach (var field in typeof(StaticScript).GetFields()) Console.WriteLine(field.Name + " = " + field.GetValue(null));
    }
}
