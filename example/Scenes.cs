/*
 * Builds each scene's objects in code and registers the builders by name in Engine.scenes, so
 * Engine.Load can clear the old scene and run one. CenaInicial holds a Text driven by luckyTalk
 * and a BackGame object. Main places three players, Lucky with a win Text and a 60-second Timer,
 * and a spawner given four prefabs. GameOver holds only BackGame.
 */
using UnityEngine;
using UnityEngine.UI;

// The game's scenes, built in code as Unity's scene files would lay them out (see DESIGN.md's "The scenes").
public static class Scenes
{
    /// <summary>
    /// Must run before any Engine.Load, which looks the name up in the dictionary and throws
    /// KeyNotFoundException for a name never registered.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["CenaInicial"] = CenaInicial;
        Engine.scenes["Main"] = Field;
        Engine.scenes["GameOver"] = () => new GameObject("Back").AddComponent<BackGame>();
    }

    static void CenaInicial()
    {
        var talk = new GameObject("Talk");
        // The Text sits on the same object as luckyTalk, so the talk lines show under the object
        // name "Talk".
        talk.AddComponent<luckyTalk>().talk = talk.AddComponent<Text>();
        new GameObject("Back").AddComponent<BackGame>();
    }

    static void Field()
    {
        AddPlayer("Vladimir", "ChapeuV", -3f, 0f);
        AddPlayer("Estragon", "ChapeuE", 3f, 0f);
        AddPlayer("Pozzo", "ChapeuP", 0f, -2f);

        var lucky = new GameObject("Lucky");
        lucky.transform.position = new Vector3(0f, 2f, 0f);
        lucky.AddComponent<Collider2D>();
        var luckyScript = lucky.AddComponent<Lucky>();
        luckyScript.ganhar = new GameObject("Ganhar").AddComponent<Text>();
        luckyScript.timer = new GameObject("Timer");
        var timer = luckyScript.timer.AddComponent<Timer>();
        timer.time = 60f;
        timer.timer = luckyScript.timer.AddComponent<Text>();

        var spawner = new GameObject("Spawner").AddComponent<SpawnObjects>();
        spawner.lMin = -6f;
        spawner.lMax = 6f;
        spawner.hMin = -3f;
        spawner.hMax = 3f;
        // Engine.Prefab removes each of these from Engine.objects, so they are never updated or
        // touched and serve only as originals to clone.
        spawner.pedra = Engine.Prefab("Pedra");
        spawner.mala = Engine.Prefab("Mala");
        spawner.bota = Engine.Prefab("Bota");
        spawner.chapeu = Engine.Prefab("Chapeu");
        // The tag and collider go on the prefab because Instantiate copies both to every clone.
        spawner.chapeu.tag = "Chapeu";
        spawner.chapeu.AddComponent<Collider2D>();
    }

    static void AddPlayer(string character, string hat, float x, float y)
    {
        var player = new GameObject(character);
        player.transform.position = new Vector3(x, y, 0f);
        var script = player.AddComponent<Player>();
        script.character = character;
        player.AddComponent<Animator>();
        player.AddComponent<Collider2D>();
        // The hat and its player share one root, so Engine's overlap check never pairs them.
        script.myChapeu = new GameObject(hat);
        script.myChapeu.tag = "Chapeu";
        script.myChapeu.AddComponent<Collider2D>();
        // Setting the parent keeps the hat's world position, so the offset is set after parenting
        // to be relative to the player.
        script.myChapeu.transform.parent = player.transform;
        script.myChapeu.transform.localPosition = new Vector3(0f, 0.5f, 0f);
        // While inactive, the hat's collider is skipped by the overlap check.
        script.myChapeu.SetActive(false);
    }
}
