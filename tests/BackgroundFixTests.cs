/*
 * These tests redirect console output into a shared writer and run BackgroundFix's static
 * constructor once. Each test then checks the static state that startup left behind.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using NiriBackgroundFix;
using UnityEngine;
using Verse;
using Xunit;

public class BackgroundFixTests
{
    static readonly StringWriter log = new();

    static BackgroundFixTests()
    {
        // The redirect must come before the constructor runs so the startup message lands in log
        // for StartIsLogged.
        Console.SetOut(log);
        RuntimeHelpers.RunClassConstructor(typeof(BackgroundFix).TypeHandle);
    }

    [Fact]
    public void RunInBackgroundReadsTrue() => Assert.True(Prefs.RunInBackground);

    [Fact]
    public void IsFocusedReadsTrue() => Assert.True(UnityData.isFocused);

    [Fact]
    public void FocusChangesAreDropped()
    {
        new Root().OnApplicationFocus(true);
        // The stub method would store true, so this passes only if the call leaves focus false.
        Assert.False(UnityData.focus);
    }

    [Fact]
    public void UnityRunsInBackgroundAt60Fps()
    {
        Assert.True(Application.runInBackground);
        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.Equal(60, Application.targetFrameRate);
    }

    [Fact]
    public void StartIsLogged() => Assert.Contains("Background Run Protocol", log.ToString());
}
