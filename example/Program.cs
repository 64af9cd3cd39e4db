// Plays the editor's part: builds the scenes from the real scripts and drives them from typed commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine(Open());
        // Stops at end of input or once Application.Quit clears isPlaying.
        for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;) Console.WriteLine(Run(line));
    }

    public static string Open()
    {
        // The timers are static, so each Open resets them, including the one in every test's
        // constructor.
        colour.timer = 120;
        welcome.timer = winner.timer = 5;
        // Builders run only inside Engine.Load, after it clears the object list, so every load
        // makes fresh objects.
        Engine.Scenes["Menu"] = () => { Add<play>("Play"); Add<exit>("Exit"); };
        // Both names build the same game scene.
        Engine.Scenes["Game"] = Engine.Scenes["start"] = () =>
        {
            var clock = Add<colour>("Ball");
            clock.gameObject.AddComponent<Rigidbody>();
            clock.gameObject.AddComponent<Renderer>();
            clock.gameObject.AddComponent<PlayerController>().speed = 10;
            clock.t1 = Add<Text>("Clock");
            (clock.blink = Add<Text>("Blink")).text = "Hurry up!";
        };
        Engine.Scenes["welcome"] = () => Add<welcome>("welcome").t = Add<Text>("Text");
        Engine.Scenes["winner"] = () => Add<winner>("winner").t = Add<Text>("Text");
        SceneManager.LoadScene("Menu");
        return Screen();
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static string Run(string line)
    {
        // axis needs two more words and wait needs one, or indexing throws; an unknown command
        // only returns the screen.
        var word = line.Split(' ');
        switch (word[0])
        {
            case "play": Engine.Send("Playscene"); break;
            case "exit": Engine.Send("exitapliction"); break;
            case "axis": Input.axes[word[1]] = float.Parse(word[2]); break;
            // Seconds become 0.02-second steps, so wait 0.04 runs 2 of them.
            case "wait": Engine.Run(float.Parse(word[1])); break;
            case "hit": Engine.Send("OnCollisionEnter", new Collision { collider = Thing(word[1]) }); break;
            case "enter": Engine.Send("OnTriggerEnter", Thing(word[1])); break;
            case "leave": Engine.Send("OnTriggerExit", Thing(word[1])); break;
        }
        return Screen();
    }

    /// <summary>
    /// The object is tagged with its own name so CompareTag on the typed word matches, and it stays
    /// until the next load.
    /// </summary>
    static Collider Thing(string name) => new GameObject(name) { tag = name }.AddComponent<Collider>();

    /// <summary>
    /// Lists active objects in creation order, e.g. Game | ball &lt;0, 0, 0&gt; Color { r = 1, g =
    /// 1, b = 1 }; other components print nothing.
    /// </summary>
    static string Screen() => Engine.Scene + string.Concat(Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Component>()).Select(c => c switch
    {
        Text text => $" | {text.text} {text.color}",
        Rigidbody body => $" | ball {body.velocity}",
        Renderer renderer => $" {renderer.material.color}",
        _ => ""
    }));
}
