// The start: it plays the engine's part for the game's scripts.
using System;
using System.Globalization;
using System.Reflection;
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// These statics outlive scene loads: once LoadScene drops an object, the reference still
    /// points at it, so slide keeps writing the last Settings slider and needs Settings to have
    /// been loaded at least once.
    /// </summary>
    static Slider volume, bar;
    static Text[] texts;
    static FsmFloat[] counts;
    static PlayerHealthAndEffects player;
    static GameObject pauseMenu;
    static Rigidbody enemyPart;

    /// <summary>
    /// The static constructor runs before Begin or Step first touches Example, so Lay is hooked
    /// before the first LoadScene.
    /// </summary>
    static Example() => SceneManager.sceneLoaded += Lay;

    /// <summary>
    /// The initializer sets the tag before AddComponent runs Awake, so Awake already sees it.
    /// </summary>
    static T Add<T>(string tag = "Untagged") where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

    /// <summary>
    /// Returns the very FsmFloat it stores under name, so the parts command changes the value the
    /// FSM holds; GetFsmFloat gives null for any other key.
    /// </summary>
    static FsmFloat Wing(out PlayMakerFSM fsm, string name, float count)
    {
        fsm = Add<PlayMakerFSM>();
        return fsm.FsmVariables[name] = new FsmFloat { Value = count };
    }

    /// <summary>
    /// Rebuilds each scene's objects by hand, since LoadScene has just dropped every object not
    /// kept; any name but Settings and 3, such as TitleScene or Lose, gets only
    /// StartScreenControls.
    /// </summary>
    static void Lay(Scene scene)
    {
        if (scene.name == "Settings")
        {
            Add<SettingButton>();
            volume = Add<Slider>();
            volume.value = 1f;
            volume.gameObject.AddComponent<audioSlider>().Audio = volume;
        }
        else if (scene.name == "3")
        {
            var manager = Add<GameManager>();
            manager.playerHealth = 100f;
            // The order left, right, bottom is the order of the three numbers in parts.
            counts = new[]
            {
                Wing(out manager.playMakerLeftWing, "Number of Childern on Left", 0f),
                Wing(out manager.playMakerRightWing, "Nuber of childer on right", 0f),
                Wing(out manager.playMakertrusters, "Number of Childern On Bottom", 1f),
            };
            player = Add<PlayerHealthAndEffects>("Player");
            var parts = Add<NumberOfParts>();
            // Indices 0 to 3 feed left, right, thrust and objective in Step's report.
            texts = new[] { parts.leftWing = Add<Text>(), parts.rightWing = Add<Text>(), parts.Trusters = Add<Text>(), parts.Objective = Add<Text>() };
            bar = Add<PlayerHealthBar>().healthBar = Add<Slider>();
            bar.maxValue = 100f;
            pauseMenu = new GameObject();
            pauseMenu.SetActive(false);
            Add<PauseButton>().pauseMenuUI = pauseMenu;
            // Tagged before TurnOffRigidedBody is added, so its Awake already sees EnemyPart.
            enemyPart = Add<Rigidbody>("EnemyPart");
            enemyPart.gameObject.AddComponent<TurnOffRigidedBody>();
        }
        else
        {
            Add<StartScreenControls>();
        }
    }

    public static void Begin() => SceneManager.LoadScene("TitleScene");

    // Delivers a line of input, runs a frame and tells what the screen shows.
    public static string Step(string line)
    {
        // Splits at the first space only, so "hit Health Nugget" gives hit and "Health Nugget"; an
        // unknown or empty command just runs a frame.
        var words = line.Trim().Split(' ', 2);
        var command = words[0];
        var rest = words.Length > 1 ? words[1] : "";
        if (command == "click")
        {
            foreach (var script in GameObject.FindObjectsOfType<MonoBehaviour>())
            {
                // Only a public, parameterless method declared on the script's own class counts;
                // the first match found runs, the rest are skipped, and an unmatched name does
                // nothing.
                var handler = script.GetType().GetMethod(rest, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (handler != null)
                {
                    handler.Invoke(script, null);
                    break;
                }
            }
        }
        else if (command == "slide")
        {
            volume.value = float.Parse(rest);
        }
        else if (command == "fire")
        {
            Add<BulletDestroyCheck>("EnemyBullet");
        }
        else if (command == "hit")
        {
            var other = new GameObject { tag = rest };
            if (rest == "EnemyBullet")
            {
                other.AddComponent<BulletDestroyCheck>();
            }
            player.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
            other.SendMessage("OnCollisionEnter", new Collision { gameObject = player.gameObject });
        }
        else if (command == "miss")
        {
            foreach (var bullet in GameObject.FindObjectsOfType<BulletDestroyCheck>())
            {
                bullet.gameObject.SendMessage("OnBecameInvisible");
            }
        }
        else if (command == "parts")
        {
            // Needs at least three numbers; fewer throw IndexOutOfRangeException, and extra ones
            // are ignored.
            var values = rest.Split(' ');
            for (var i = 0; i < 3; i++)
            {
                counts[i].Value = float.Parse(values[i]);
            }
        }
        else if (command == "tag")
        {
            enemyPart.gameObject.tag = rest;
        }
        // One frame per line: each active object's components get Start on their first frame, then
        // Update.
        GameObject.RunFrame();
        var scene = SceneManager.GetActiveScene().name;
        // Scene-3 fields are reported only while 3 is active, since elsewhere they are null or
        // left from an earlier load.
        return $"scene={scene} timeScale={Time.timeScale} volume={AudioListener.volume}" + (scene != "3" ? "" :
            $" health={player.health} bar={bar.value} left={texts[0].text} right={texts[1].text} thrust={texts[2].text}"
            + $" pauseMenu={pauseMenu.activeSelf} kinematic={enemyPart.isKinematic} collisions={enemyPart.detectCollisions}"
            + $" bullets={GameObject.FindObjectsOfType<BulletDestroyCheck>().Length} objective={texts[3].text}");
    }

    static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var quit = false;
        // Application.Quit raises quitting, so the loop stops after printing that line's report;
        // end of input stops it too.
        Application.quitting += () => quit = true;
        Begin();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Step(line));
        }
    }
}
