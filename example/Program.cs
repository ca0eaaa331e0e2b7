// Does the engine's part: wires the scene's objects into the scripts, sends Awake and Start, then
// runs a frame a typed line: left, right, rules, play, close, or shake X Y Z S (acceleration, seconds).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    private static readonly Vector3 rest = new Vector3(0, 0, -1);

    public static void LoadScene()
    {
        MonoBehaviour[] scripts =
        {
            new SelectLevel
            {
                levelSelectContainer = new GameObject("Level select"),
                gameContainer = new GameObject("Game"),
                rulesContainer = new GameObject("Rules"),
                levels = new[] { new GameObject("Level 1"), new GameObject("Level 2"), new GameObject("Level 3") }
            },
            new GameScript
            {
                items = new[] { new GameObject("Item 1"), new GameObject("Item 2"), new GameObject("Item 3") },
                sounds = new[] { new AudioClip("Clip 1"), new AudioClip("Clip 2") }
            },
            new SoundPlayer { soundSource = new AudioSource(), loopSource = new AudioSource() },
            new GameEffect { accelerometerUpdateInterval = 1f / 60 }
        };
        Input.acceleration = rest;
        foreach (var script in scripts)
            script.SendMessage("Awake");
        foreach (var script in scripts)
            script.SendMessage("Start");
    }

    public static void Main()
    {
        LoadScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The phone lies at rest for a frame of 1/60 s unless the line says otherwise.
            Input.acceleration = rest;
            Time.deltaTime = 1f / 60;
            var words = line.Split(' ');
            float Word(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
            switch (words[0])
            {
                case "left": SelectLevel.Instance.SwitchLeft(); break;
                case "right": SelectLevel.Instance.SwitchRight(); break;
                case "rules": SelectLevel.Instance.OpenRules(); break;
                case "play": SelectLevel.Instance.LoadLevel(); break;
                case "close": GameScript.Instance.CloseLevel(); break;
                case "shake":
                    Input.acceleration = new Vector3(Word(1), Word(2), Word(3));
                    Time.deltaTime = Word(4);
                    break;
            }
            GameEffect.Instance.SendMessage("Update");
        }
    }
}
