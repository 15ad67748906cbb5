// Plays the game from the console: builds its scenes on the stand-in Unity engine, loads CenaInicial and plays the keys typed on
// standard input, a line at a time: the keys held (KeyCode names) and maybe a number of frames of 1/60 s.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Register must come before Load, since Load calls the builder registered under the scene's name.
Scenes.Register();
Engine.Load("CenaInicial");
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
    int frames = 1;
    // A trailing number is how many frames to play holding the keys. "W D 30" holds W and D for 30
    // frames, and an empty line plays one frame with nothing held.
    if (words.Count > 0 && int.TryParse(words[^1], out var count))
    {
        frames = count;
        words.RemoveAt(words.Count - 1);
    }
    var unknown = words.Where(w => !Enum.GetNames<KeyCode>().Contains(w)).ToList();
    // One unknown word rejects the whole line, and no frame is played.
    if (unknown.Count > 0)
    {
        Console.WriteLine("not a key: " + string.Join(" ", unknown));
        continue;
    }
    var keys = words.Select(Enum.Parse<KeyCode>).ToArray();
    for (int i = 0; i < frames; i++)
    {
        Engine.Frame(keys);
    }
    Print();
}

static void Print()
{
    var live = Engine.objects.Where(o => o.activeInHierarchy).ToList();
    Console.WriteLine("scene: " + Engine.scene);
    foreach (var text in live.Select(o => o.GetComponent<Text>()).Where(t => t != null))
    {
        Console.WriteLine($"{text.name}: {text.text}");
    }
    // This goes through every object, active or not, so all three players are always listed.
    foreach (var player in Engine.objects.Select(o => o.GetComponent<Player>()).Where(p => p != null))
    {
        var at = player.transform.position;
        // The animator flag is the lowercased first letter plus "Move", for example "vMove" for
        // Vladimir.
        var moving = player.GetComponent<Animator>().GetBool(char.ToLower(player.character[0]) + "Move");
        Console.WriteLine($"{player.character}: ({at.x:0.000}, {at.y:0.000}) facing {(player.transform.localScale.x < 0 ? "left" : "right")}, "
            + $"{(moving ? "moving" : "still")}, {(player.myChapeu.activeInHierarchy ? "holds the hat" : "no hat")}");
    }
    // Only Main has a loose hat, stones, suitcases and boots to count.
    if (Engine.scene == "Main")
    {
        var hat = live.FirstOrDefault(o => o.name == "Chapeu(Clone)");
        Console.WriteLine(hat == null ? "loose hat: none" : $"loose hat: ({hat.transform.position.x:0.000}, {hat.transform.position.y:0.000})");
        Console.WriteLine($"stones: {live.Count(o => o.name == "Pedra(Clone)")}, suitcases: {live.Count(o => o.name == "Mala(Clone)")}, boots: {live.Count(o => o.name == "Bota(Clone)")}");
    }
}
