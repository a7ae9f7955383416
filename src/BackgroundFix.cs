/*
 * Installs Harmony patches at game startup so the background-run preference and the focus flag
 * always read true and the root focus handler never runs, then keeps Unity running unfocused with
 * vsync off and a 60 fps target.
 */
using System;
using HarmonyLib;
using UnityEngine;
using Verse;
using RimWorld;

namespace NiriBackgroundFix
{
    [StaticConstructorOnStartup]
    public static class BackgroundFix
    {
        /// <summary>
        /// Any exception is only logged, so steps after a failing one are skipped.
        /// </summary>
        static BackgroundFix()
        {
            try
            {
                var harmony = new Harmony("sentinel.linux.backgroundfix");

                var runInBackgroundGetter = AccessTools.PropertyGetter(typeof(Prefs), "RunInBackground");
                // A null lookup skips that patch rather than throwing.
                if (runInBackgroundGetter != null) 
                    harmony.Patch(runInBackgroundGetter, postfix: new HarmonyMethod(typeof(BackgroundFix), "Postfix_True"));

                var isFocusedGetter = AccessTools.PropertyGetter(typeof(UnityData), "isFocused");
                if (isFocusedGetter != null) 
                    harmony.Patch(isFocusedGetter, postfix: new HarmonyMethod(typeof(BackgroundFix), "Postfix_True"));

                var focusHandler = AccessTools.Method(typeof(Root), "OnApplicationFocus");
                if (focusHandler != null) 
                    harmony.Patch(focusHandler, prefix: new HarmonyMethod(typeof(BackgroundFix), "Prefix_MuteFocus"));

                Application.runInBackground = true;

                QualitySettings.vSyncCount = 0;
                // Unity ignores targetFrameRate while vSyncCount is nonzero, so vsync is cleared
                // first.
                Application.targetFrameRate = 60;

                Log.Message("[Linux Fix] Background Run Protocol — NUCLEAR ACTIVE. (vSync Disabled, Focus Muted)");
            }
            catch (Exception ex)
            {
                Log.Error($"[Linux Fix] Critical Initialization Failure: {ex.Message}");
            }
        }

        public static void Postfix_True(ref bool __result)
        {
            // Replaces whatever the original getter computed.
            __result = true; 
        }

        // Returning false skips the original focus handler.
        public static bool Prefix_MuteFocus(bool focus)
        {
            // Every focus change, gained or lost, is dropped.
            return false; 
        }
    }
}
