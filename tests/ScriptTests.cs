/*
 * The tests run the example program through its assembly's entry point with chosen arguments,
 * capture what it prints and check particular output lines. Each run starts from an empty scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in engine's scene and input are static.
public class ScriptTests
{
    static string[] Run(params string[] args)
    {
        // Every GameObject adds itself to the static scene, so objects left from an earlier run
        // would otherwise be hit by raycasts first.
        GameObject.Scene.Clear();
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(ScaleMeltHandler).Assembly.EntryPoint.Invoke(null, new object[] { args });
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void ClickOnDragAbleScalesChildXAndYAndElsewhereLeavesIt()
    {
        Assert.Equal(new[] { "child scale: (1.2, 1.2, 1)", "child scale: (1.2, 1.2, 1)", "child scale: (1.2, 1.2, 1)" }, Run("0.5", "0,0", "2,0", "3,3")[1..4]);
        Assert.Equal("child scale: (0.8, 0.8, 1)", Run("0.5", "minus", "0,0")[1]);
    }

    [Fact]
    public void EnableAndDisableHandlersSwitchHandlesAgainstFXHandler()
    {
        Assert.Equal(new[] { "handle active: True, FX handler enabled: False", "handle active: False, FX handler enabled: True" }, Run("0.5")[0..2]);
    }

    [Fact]
    public void TextureEditSetsTilingOffsetAndRotation()
    {
        string[] output = Run("0.75");
        // With no click points, only the two state lines come before these.
        Assert.Equal("tiling: (1.5, 1.5), offset: (0.25, -0.25)", output[2]);
        Assert.StartsWith("_Rotation: (0.9914, 0.1305; -0.1305, 0.9914),", output[3]);
    }

    [Fact]
    public void TextureRotateTurnsMatrix0By90DegreesAtThreeQuarters()
    {
        Assert.EndsWith("_Matrix0: (0, -1; 1, 0)", Run("0.75")[3]);
    }
}
