/*
 * Loads the BackgroundFix assembly and runs the static constructor of each type marked
 * StaticConstructorOnStartup. It then passes every command-line argument to
 * Root.OnApplicationFocus and prints the resulting preference, focus and Unity settings.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Verse;

foreach (var type in Assembly.Load("BackgroundFix").GetTypes())
    if (type.IsDefined(typeof(StaticConstructorOnStartup)))
        RuntimeHelpers.RunClassConstructor(type.TypeHandle);
var root = new Root();
// bool.Parse accepts only "true" or "false" (case-insensitive, trimmed); any other argument throws
// FormatException.
foreach (var arg in args)
    root.OnApplicationFocus(bool.Parse(arg));
Console.WriteLine($"RunInBackground: {Prefs.RunInBackground}, isFocused: {UnityData.isFocused}, stored focus: {UnityData.focus}");
Console.WriteLine($"runInBackground: {Application.runInBackground}, vSyncCount: {QualitySettings.vSyncCount}, targetFrameRate: {Application.targetFrameRate}");
