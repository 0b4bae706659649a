/*
 * Runs the example's entry point once with console output captured and checks the printed lines.
 * The first four lines are the per-second reports, followed by the sounds line, the spawn
 * positions and the material line. The run happens in the static initializer, so every test reads
 * the same output.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// Each test reads its job's lines of one run of the example.
public class Tests
{
    static string[] run = Run();
    /// <summary>
    /// This field must follow run, since static fields initialize in declaration order; run[4] is
    /// the sounds line.
    /// </summary>
    static string[] sounds = run[4]["sounds: ".Length..].Split(", ");

    static string[] Run()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(playText).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString().Split('\n');
    }

    /// <summary>
    /// In a report such as "2 s: level 4 ball speed 99.5, …" the seventh space-separated word is
    /// the speed, so index 6 is read and its trailing comma is trimmed.
    /// </summary>
    static float Speed(int second) => float.Parse(run[second - 1].Split(' ')[6].TrimEnd(','));

    [Fact]
    public void BallExplodesOnThirdGroundContact()
    {
        Assert.EndsWith("ball frozen False", run[1]);
        Assert.EndsWith("ball frozen True", run[2]);
        Assert.Equal(new[] { "collides1", "collides1", "explosions1", "collides1" }, sounds.Where(s => s != "collides5"));
        Assert.Equal("spawned at (0, 0, -10)", run[6]);
    }

    [Fact]
    public void SpawnedLevel4BallIsPushedForThreeSeconds()
    {
        Assert.Equal("spawned at (2, 3, 0)", run[5]);
        Assert.InRange(Speed(2), 98, 100);
        Assert.InRange(Speed(4), 148, 151);
        Assert.InRange(Speed(4) - Speed(3), 0, 1);
    }

    [Fact]
    public void Level5BallSoundsOnEveryContactAndSwapsMaterial()
    {
        Assert.Equal(4, sounds.Count(s => s == "collides5"));
        Assert.Equal("level 5 material changed: True", run[7]);
    }

    [Fact]
    public void TextShowsAfterOneAndAHalfSeconds()
    {
        Assert.Contains("text shown False", run[0]);
        Assert.Contains("text shown True", run[1]);
    }
}
