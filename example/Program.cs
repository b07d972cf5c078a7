// Does the engine's part: builds what the game's scene holds and plays frames from typed input.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    // Starts from an empty scene and returns the player.
    public static objects Scene()
    {
        Engine.Clear();
        var player = new GameObject("player");
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Collider>();
        var script = player.AddComponent<objects>();
        script.sprite1 = new Sprite { name = "sprite1" };
        script.sprite2 = new Sprite { name = "sprite2" };
        script.sprite3 = new Sprite { name = "sprite3" };
        script.sprite4 = new Sprite { name = "sprite4" };
        script.crash = new AudioClip { name = "crash" };
        new GameObject("capsule") { tag = "Finish" };
        new GameObject("hazard") { tag = "dead" }.AddComponent<Collider>().transform.position = new Vector3(4, 0, 0);
        new GameObject("keys").AddComponent<keys>();
        return script;
    }

    // Each line: the arrow keys held, then a count of frames, as "right up 50".
    public static void Main()
    {
        var player = Scene();
        string line;
        while (SceneManager.loaded == null && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            for (int i = int.Parse(words[^1]); i > 0 && SceneManager.loaded == null; i--) Engine.Frame(words[..^1]);
            foreach (var o in Engine.objects) Console.WriteLine($"{o.name} {o.transform.position}");
            Console.WriteLine($"sprite {player.GetComponent<SpriteRenderer>().sprite?.name} dead {player.dead} falling {player.falling}");
        }
    }
}
