// Plays the engine's part: loads the level as its scene would, then turns each input line into a
// player action followed by one frame.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        LoadLevel();
        // Stops at end of input or once Act reports the level has been left.
        for (string line; (line = Console.ReadLine()) != null && Act(line);) { }
    }

    /// <summary>
    /// Searches every object, active or not, and gives null when no name matches.
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    static GameObject Make(string name, bool active = true)
    {
        var o = new GameObject(name);
        // Objects start active, so only false changes anything here, printing the object as
        // hidden.
        o.SetActive(active);
        return o;
    }

    // What the scene holds, with the fields that the Inspector sets, and its first frame.
    public static void LoadLevel()
    {
        // Loading first empties the object list, so everything made below belongs to the new
        // scene.
        SceneManager.LoadScene("Level");
        PlayerPrefs.SetInt("_levels", 1);
        var joystick = Make("JoyStick");
        joystick.tag = "JoyStick";
        var pause = Make("PauseButton");
        var map = Make("Map");
        var lion = Make("Lion");
        lion.AddComponent<Animator>();
        // Adding a component to an active object sends OnEnable at once, before the fields below
        // are set.
        var lionScript = lion.AddComponent<GUIFirstDirect>();
        lionScript.joystick = joystick.AddComponent<EasyJoystick>();
        lionScript.WaterEffect = Make("WaterEffect");
        lionScript.LionAttackSound = Make("LionAttackSound", false);
        lionScript.LionRoarSound = Make("LionRoarSound", false);
        // Both scripts then act on the same sound object.
        lion.AddComponent<AttackSoundScript>().attackSound = lionScript.LionAttackSound;
        var croc = Make("Crocodile").AddComponent<CrocodileRunning>();
        croc.CrocWalk = Make("CrocWalk");
        croc.CrocRun = Make("CrocRun", false);
        croc.gameObject.AddComponent<HealthManager>();
        Make("HealthBar").AddComponent<Image>().gameObject.AddComponent<Healthnew>();
        Make("GameFailed").AddComponent<GameFailed>().FailedPanel = Make("LevelFailed", false);
        // Made inactive before the component is added, so it gets no OnEnable and no Start until
        // shown.
        var pausePanel = Make("Pause", false).AddComponent<JoystickOffOn>();
        pausePanel.JoyStick_ = new[] { joystick };
        pausePanel.PauseButton = pause;
        Make("LevelComplete", false).AddComponent<gamecomplete>().Map_ = map;
        Make("Ads", false).AddComponent<adinitializing>().Map_1 = map;
        Make("Back").AddComponent<Back>();
        // The first frame starts scripts on active objects; inactive panels start when first
        // shown.
        Engine.Frame();
    }

    // One player action and the frame after it; false once the level is left.
    public static bool Act(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds = 0;
        switch (words.FirstOrDefault())
        {
            case null:
                return true;
            case "wait":
                // For wait 2.5 the frame moves Time.time on by 2.5, so Invokes due by then run.
                seconds = float.Parse(words[1]);
                break;
            case "stick":
                Find("JoyStick").GetComponent<EasyJoystick>().JoystickValue = new Vector2 { y = float.Parse(words[1]) };
                break;
            case "touch":
                // The touching object stays in the scene after the action; its tag equals its
                // name.
                var other = new GameObject(words[1]) { tag = words[1] }.AddComponent<Collider>();
                foreach (var name in new[] { "Lion", "Crocodile" })
                {
                    // Components without the method are skipped, since Send invokes only a method
                    // it finds.
                    Find(name).SendMessage("OnTriggerEnter", other);
                    Find(name).SendMessage("OnTriggerStay", other);
                }
                break;
            case "show":
            case "hide":
                Find(words[1]).SetActive(words[0] == "show");
                break;
            default:
                // Finds public, parameterless methods declared on the component's own type, on
                // every object whether active or not.
                var buttons = Engine.objects.SelectMany(o => o.components).Where(c => c.GetType()
                    .GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)?.GetParameters().Length == 0).ToList();
                if (buttons.Count == 0)
                    Console.WriteLine($"nothing answers {words[0]}");
                foreach (var c in buttons)
                    c.GetType().GetMethod(words[0]).Invoke(c, null);
                break;
        }
        // A method above may have loaded another scene; then no frame runs and the loop ends.
        if (Engine.scene != "Level")
            return false;
        Engine.Frame(seconds);
        // Reports the state after the frame; keys never set read as 0.
        Console.WriteLine($"health {Healthnew.health} bar {Find("HealthBar").GetComponent<Image>().fillAmount} "
            + string.Join(" ", new[] { "Coins", "Active_Levels", "_levelsUnlock" }.Select(k => $"{k} {PlayerPrefs.GetInt(k, 0)}")));
        return true;
    }
}
