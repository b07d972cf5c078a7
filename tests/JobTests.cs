/*
 * These tests build the scene through Program.Scene and drive Engine.Frame directly, each frame
 * lasting 0.02 s. Each test calls Scene first, which clears the static engine state.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, as the engine stand-in is static.
public class JobTests
{
    /// <summary>
    /// The same keys are held for every frame, and passing no keys releases them all.
    /// </summary>
    static void Play(int frames, params string[] keys) { for (; frames > 0; frames--) Engine.Frame(keys); }

    [Fact]
    public void KeysMovesDiagonallyAtThreeUnitsPerSecond()
    {
        Program.Scene();
        // 50 frames of 0.02 s make 1 s, so 3 units on each axis means 3 units per second.
        Play(50, "right", "up");
        var position = Engine.objects.Find(o => o.name == "keys").transform.position;
        Assert.Equal(3, position.x, 3);
        Assert.Equal(3, position.y, 3);
    }

    [Fact]
    public void PlayerMovesAtFiveUnitsPerSecondAndEachPressChangesSprite()
    {
        var player = Program.Scene();
        var renderer = player.GetComponent<SpriteRenderer>();
        Play(1);
        Assert.Equal("sprite1", renderer.sprite.name);
        // Holding left for one second reaching -5 means five units per second.
        Play(50, "left");
        Assert.Equal(-5, player.transform.position.x, 3);
        Assert.Equal("sprite3", renderer.sprite.name);
        Play(1, "down");
        Assert.Equal("sprite2", renderer.sprite.name);

        renderer = Program.Scene().GetComponent<SpriteRenderer>();
        // A sprite set before Start must survive the first frame.
        var preset = renderer.sprite = new Sprite();
        Play(1);
        Assert.Same(preset, renderer.sprite);
    }

    [Fact]
    public void CrashKillsLiftsCapsuleThenFallsAndLoadsDead()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var player = Program.Scene();
        for (int i = 0; i < 40 && !player.dead; i++) Engine.Frame("right");
        Assert.True(player.dead);
        Assert.Contains("sound crash 0.8", output.ToString());
        Assert.Equal(10, GameObject.FindWithTag("Finish").transform.position.y);
        Assert.Equal("sprite4", player.GetComponent<SpriteRenderer>().sprite.name);
        var position = player.transform.position;
        // After the crash the player must stay put for 37 frames and fall from the next. Dead must
        // load after more than 199 further frames but within 204.
        Play(37, "right");
        Assert.Equal(position, player.transform.position);
        Assert.False(player.falling);
        Play(1);
        Assert.True(player.falling);
        Play(199);
        Assert.Null(SceneManager.loaded);
        Play(5);
        Assert.Equal("Dead", SceneManager.loaded);

        output.GetStringBuilder().Clear();
        player = Program.Scene();
        // With its tag cleared, the hazard must neither kill nor sound.
        GameObject.FindWithTag("dead").tag = "";
        Play(40, "right");
        Assert.False(player.dead);
        Assert.DoesNotContain("sound", output.ToString());
    }
}
