/*
 * Exercises the scripts in the scene that Program.Build sets up. Each test starts from a cleared
 * engine and captures console output in a string writer. It drives scripts by sending messages by
 * name and moves the clock forward with Engine.Wait. It then reads back the level name, the
 * AudioSource flags, the summed Rigidbody force and the letters' active flags.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    readonly StringWriter log = new();

    public GameTests()
    {
        // Engine state is static, so without Reset objects from an earlier test would stay in the
        // scene, and Find returns the first active match.
        Engine.Reset();
        // Set before Build, so anything the scripts log during the Start round is also captured.
        Console.SetOut(log);
        Program.Build();
    }

    static void Send(string trigger, string message, string who = "Player") =>
        Engine.Send(GameObject.Find(trigger), message, GameObject.Find(who).GetComponent<Collider>());

    static bool Playing(string source) => GameObject.Find(source).GetComponent<AudioSource>().isPlaying;

    [Fact]
    public void StartScreenLoadsScene1OnlyOnAKeyAndTheStartPlaysTypedLines()
    {
        // With Input.anyKey false, Update loads nothing; Reset then clears the scene because Main
        // builds its own.
        Send("StartScreen", "Update");
        Assert.Null(Application.loadedLevelName);
        Engine.Reset();
        Console.SetIn(new StringReader("key\nstay WindForce Box\nenter ObjectDisappear\n"));
        Program.Main();
        Assert.StartsWith("start\nlevel: Scene_1 |", log.ToString());
        // The last status line reflects all three typed lines: the key, one push against Box, and
        // the Player entering ObjectDisappear, which leaves no letter findable.
        Assert.EndsWith("level: Scene_1 | playing: Wind_1 | force: (0, 0, -5) | letters: \n", log.ToString());
    }

    [Theory]
    [InlineData("SceneChange1", "Scene_2")]
    [InlineData("SceneChange2", "Scene_3")]
    [InlineData("SceneChange3", "Scene_4")]
    [InlineData("SceneChange1re", "Scene_1")]
    public void EnteringASceneChangeLoadsItsScene(string trigger, string level)
    {
        Send(trigger, "OnTriggerEnter");
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void SceneChange4LoadsScene0TenSecondsAfterTheFirstEntry()
    {
        Send("SceneChange4", "OnTriggerEnter");
        // The second entry, at nine seconds, must not restart the countdown.
        Engine.Wait(9);
        Send("SceneChange4", "OnTriggerEnter");
        Assert.Null(Application.loadedLevelName);
        // Wait resumes a coroutine whose time is at or before the end, so reaching exactly ten
        // seconds is enough.
        Engine.Wait(1);
        Assert.Equal("Scene_0", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("Applause", "Applause", "wind sound", true)]
    [InlineData("ScreamSound", "scream_trigger", "scream sound", true)]
    [InlineData("WindSound", "WindSound", "wind sound", false)]
    [InlineData("WoodSound", "WoodSound", "Wood sound", false)]
    public void TriggerSoundsPlayOnEntryAndWindAndWoodStopOnExit(string trigger, string source, string message, bool playingAfterExit)
    {
        Send(trigger, "OnTriggerEnter");
        Assert.True(Playing(source));
        Assert.Contains(message, log.ToString());
        Send(trigger, "OnTriggerExit");
        Assert.Equal(playingAfterExit, Playing(source));
    }

    [Fact]
    public void WindPushesOnceAGustAndNotAgainWithinItsPause()
    {
        var body = GameObject.Find("WindForce").GetComponent<Rigidbody>();
        Send("WindForce", "OnTriggerStay");
        // Two stays at the same moment push once: force stays at -5 on z.
        Send("WindForce", "OnTriggerStay");
        Engine.Wait(4);
        Send("WindForce", "OnTriggerStay");
        Assert.Equal(-5, body.force.z);
        Assert.Contains("push me", log.ToString());
        // At 21 seconds in all the pause is over, and the next stay adds another -5, giving -10,
        // since force is a running sum.
        Engine.Wait(17);
        Send("WindForce", "OnTriggerStay");
        Assert.Equal(-10, body.force.z);
    }

    [Fact]
    public void OnlyThePlayerMakesTheLettersVanish()
    {
        var letters = GameObject.Find("ObjectDisappear").GetComponent<ObjectDisappear>().letters;
        // Box has no Player tag, so every letter stays active.
        Send("ObjectDisappear", "OnTriggerEnter", "Box");
        Assert.DoesNotContain(letters, letter => !letter.activeSelf);
        Send("ObjectDisappear", "OnTriggerEnter");
        Assert.DoesNotContain(letters, letter => letter.activeSelf);
    }
}
