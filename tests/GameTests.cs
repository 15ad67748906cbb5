using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test plays the example's scenes on the stand-in engine: first what each script does, then the rules it rests on.
public class GameTests
{
    static GameTests()
    {
        Scenes.Register();
    }

    /// <summary>
    /// The same keys are held on every frame, so GetKeyDown is true only on the first frame of a
    /// call, and only if the previous frame lacked that key.
    /// </summary>
    static void Play(int frames, params KeyCode[] keys)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(keys);
        }
    }

    /// <summary>
    /// Throws if nothing matches; prefabs are never found because they are outside Engine.objects.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

    static string Says(string name) => Find(name).GetComponent<Text>().text;

    // Main after its first frame, its field laid in a corner so that no player picks up the loose hat by chance.
    static GameObject StartMain()
    {
        Engine.Load("Main");
        var spawner = Find("Spawner").GetComponent<SpawnObjects>();
        // With min equal to max, every clone lands at (6, -3), more than 1 from each player's
        // start, for example sqrt(18) from Estragon at (3, 0).
        spawner.lMin = spawner.lMax = 6f;
        spawner.hMin = spawner.hMax = -3f;
        Play(1);
        return Find("Chapeu(Clone)");
    }

    [Fact]
    public void LuckySpeaksALineASecondToTheEnd()
    {
        Engine.Load("CenaInicial");
        // Sixty frames of 1/60 s make one second of game time.
        Play(60);
        Assert.StartsWith("Lucky: Given the existence", Says("Talk"));
        Play(1);
        Assert.StartsWith("Lucky: quaquaquaqua", Says("Talk"));
        Play(60 * 60);
        Assert.Equal("Lucky: in spite of the tennis the skull alas the stones Cunard", Says("Talk"));
    }

    [Fact]
    public void OnlySpaceStartsARound()
    {
        Engine.Load("CenaInicial");
        // Holding W for a frame leaves the scene unchanged.
        Play(1, KeyCode.W);
        Assert.Equal("CenaInicial", Engine.scene);
        Play(1, KeyCode.Space);
        // The scene changes on the same frame, because a pending load runs at the end of
        // Engine.Frame.
        Assert.Equal("Main", Engine.scene);
    }

    [Theory]
    [InlineData("Vladimir", KeyCode.W, KeyCode.A, KeyCode.S, KeyCode.D)]
    [InlineData("Estragon", KeyCode.I, KeyCode.J, KeyCode.K, KeyCode.L)]
    [InlineData("Pozzo", KeyCode.UpArrow, KeyCode.LeftArrow, KeyCode.DownArrow, KeyCode.RightArrow)]
    public void PlayerMovesAndTurnsOnItsOwnKeysOnly(string name, KeyCode up, KeyCode left, KeyCode down, KeyCode right)
    {
        Engine.Load("Main");
        var player = Find(name).transform;
        var others = Engine.objects.Where(o => o.GetComponent<Player>() != null && o.name != name).Select(o => o.transform).ToList();
        var start = player.position;
        var othersStart = others.Select(o => o.position).ToList();
        var animator = player.GetComponent<Animator>();
        Play(20, up, left);
        // Twenty frames move the player 0.1 on each axis, or 0.005 a frame; the last argument
        // compares to 4 decimal places.
        Assert.Equal(start.x - 0.1f, player.position.x, 4);
        Assert.Equal(start.y + 0.1f, player.position.y, 4);
        Assert.Equal(-0.1f, player.position.z);
        Assert.Equal(-1f, player.localScale.x);
        Assert.True(animator.GetBool(char.ToLower(name[0]) + "Move"));
        Play(40, down, right);
        // Forty frames at 0.005 a frame take the player from -0.1 to +0.1 on each axis.
        Assert.Equal(start.x + 0.1f, player.position.x, 4);
        Assert.Equal(start.y - 0.1f, player.position.y, 4);
        Assert.Equal(1f, player.localScale.x);
        Play(1);
        // A single frame with no keys clears the move flag.
        Assert.False(animator.GetBool(char.ToLower(name[0]) + "Move"));
        Assert.Equal(othersStart, others.Select(o => o.position));
    }

    [Fact]
    public void FieldIsScatteredInsideTheSpawnersBounds()
    {
        Engine.Load("Main");
        Play(1);
        int Lying(string prefab) => Engine.objects.Count(o => o.name == prefab + "(Clone)");
        // Ranges rather than exact counts, since spawning draws from Random.Range.
        Assert.InRange(Lying("Pedra"), 80, 110);
        Assert.InRange(Lying("Mala"), 4, 20);
        Assert.InRange(Lying("Bota"), 2, 8);
        Assert.Equal(1, Lying("Chapeu"));
        Assert.All(Engine.objects.Where(o => o.name.EndsWith("(Clone)")), o =>
        {
            // These bounds match the lMin, lMax, hMin and hMax that Scenes gives the spawner.
            Assert.InRange(o.transform.position.x, -6f, 6f);
            Assert.InRange(o.transform.position.y, -3f, 3f);
        });
    }

    [Fact]
    public void PlayerTakesTheHatItTouchesEvenFromAnotherPlayer()
    {
        var hat = StartMain();
        var vladimir = Find("Vladimir").transform;
        // Distance 0 is under 1, so the next frame reports the overlap.
        hat.transform.position = vladimir.position;
        Play(1);
        Assert.True(Find("ChapeuV").activeSelf);
        Assert.False(hat.activeSelf);
        // Estragon ends up 1.2 from Vladimir's body, so they do not overlap, but 0.7 from ChapeuV,
        // which sits 0.5 above Vladimir, so only the hat touches him.
        Find("Estragon").transform.position = vladimir.position + new Vector3(0f, 1.2f, 0f);
        Play(1);
        Assert.True(Find("ChapeuE").activeSelf);
        Assert.False(Find("ChapeuV").activeSelf);
    }

    [Theory]
    [InlineData("Vladimir", "ChapeuV")]
    [InlineData("Estragon", "ChapeuE")]
    [InlineData("Pozzo", "ChapeuP")]
    public void HatBroughtToLuckyWinsStopsTheTimeAndRestarts(string name, string chapeu)
    {
        var hat = StartMain();
        var player = Find(name).transform;
        hat.transform.position = player.position;
        Play(1);
        var worn = Find(chapeu);
        var timer = Find("Timer").GetComponent<Timer>();
        // Lucky is at (0, 2). The player's body is exactly 1 away, which does not count as an
        // overlap, while the worn hat at (0, 1.5) is 0.5 away, so only the hat reaches Lucky.
        player.position = new Vector3(0f, 1f, 0f);
        Play(1);
        Assert.Equal(name + " Venceu!", Says("Ganhar"));
        // The worn hat is gone from the list because destroyed objects are removed at the end of
        // the frame.
        Assert.DoesNotContain(worn, Engine.objects);
        Assert.False(timer.gameObject.activeSelf);
        var time = timer.time;
        // After 119 more frames the time is unchanged and the scene is still Main.
        Play(119);
        Assert.Equal(time, timer.time);
        Assert.Equal("Main", Engine.scene);
        // CenaInicial loads 120 frames, or two seconds, after the winning frame.
        Play(1);
        Assert.Equal("CenaInicial", Engine.scene);
    }

    [Fact]
    public void LooseHatAtLuckyWinsNothing()
    {
        var hat = StartMain();
        // The loose hat overlaps Lucky, but no player wears it, so nothing may change.
        hat.transform.position = Find("Lucky").transform.position;
        Play(1);
        Assert.Equal("", Says("Ganhar"));
        Assert.Contains(hat, Engine.objects);
        Assert.True(Find("Timer").activeSelf);
    }

    [Fact]
    public void TimeCountsDownToGameOver()
    {
        Engine.Load("Main");
        Play(60);
        // One second into the game, the Timer text parses to 59, checked to 3 decimal places.
        Assert.Equal(59f, float.Parse(Says("Timer")), 3);
        // This brings the total to 3598 frames, so the three frames after it bracket the 60-second
        // mark and allow for float error in summing 1/60.
        Play(60 * 59 - 2);
        Assert.Equal("Main", Engine.scene);
        Play(3);
        Assert.Equal("GameOver", Engine.scene);
    }
}
