/*
 * Adds two optional Ascension challenges, Dagger and Goat Eye, and applies them when a new run
 * starts. Awake applies the Harmony patches, then registers both challenges and stores the
 * registered infos in static fields. The nested postfix on AscensionSaveData.NewRun reads those
 * fields, so both challenges must be registered before a run begins.
 */
using BepInEx;
using DiskCardGame;
using HarmonyLib;
using InscryptionAPI.Ascension;
using InscryptionAPI.Helpers;
using System.Collections.Generic;
using UnityEngine;

namespace EyeAndDagger;
[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
[BepInDependency(APIGUID)]
public class Plugin : BaseUnityPlugin
{
    public const string APIGUID = "cyantist.inscryption.api";

    void Awake()
    {
        Log = Logger;
        // Cutting the DLL file name out of the plugin's full path leaves its folder, so a location
        // ending in plugins/EyeAndDagger.dll becomes one ending in plugins/.
        Directory = Info.Location.Replace("EyeAndDagger.dll", "");

        Harmony harmony = new Harmony(PluginGuid);
        // PatchAll finds the nested DaggerPatch class through its HarmonyPatch attribute.
        harmony.PatchAll();

        AddDaggerChallenge();
        AddGoatEyeChallenge();

    }
    private void Start()
    {
    }

    private void AddGoatEyeChallenge()
    {
        goatEyeChallenge_info = ScriptableObject.CreateInstance<AscensionChallengeInfo>();
        goatEyeChallenge_info.title = "Goat Eye";
        goatEyeChallenge_info.description = "Grants the goat eye effect.";
        goatEyeChallenge_info.pointValue = 0;
        goatEyeChallenge_info.iconSprite = TextureHelper.GetImageAsSprite("eye.png", TextureHelper.SpriteType.ChallengeIcon);
        goatEyeChallenge_info.activatedSprite = TextureHelper.GetImageAsSprite("eye_on.png", TextureHelper.SpriteType.ChallengeIcon);

        // The returned info is kept because its challengeType is what the NewRun postfix checks.
        goatEyeChallenge = ChallengeManager.Add(PluginGuid, goatEyeChallenge_info, 1);
    }

    private void AddDaggerChallenge()
    {
        daggerChallenge_info = ScriptableObject.CreateInstance<AscensionChallengeInfo>();
        daggerChallenge_info.title = "Dagger";
        daggerChallenge_info.description = "Grants the player a starting dagger instead of a pair of pliers";
        // Unlike Goat Eye's zero, this value is negative.
        daggerChallenge_info.pointValue = -5;
        daggerChallenge_info.iconSprite = TextureHelper.GetImageAsSprite("dagger.png", TextureHelper.SpriteType.ChallengeIcon);
        daggerChallenge_info.activatedSprite = TextureHelper.GetImageAsSprite("dagger_on.png", TextureHelper.SpriteType.ChallengeIcon);

        daggerChallenge = ChallengeManager.Add(PluginGuid, daggerChallenge_info, 1);
    }


    [HarmonyPatch(typeof(AscensionSaveData), "NewRun")]
    public class DaggerPatch
    {
        /// <summary>
        /// As a postfix this runs after NewRun has built currentRun, so the changes below land in
        /// the new run.
        /// </summary>
        [HarmonyPostfix]
        public static void NewRun(List<CardInfo> starterDeck, ref AscensionSaveData __instance)
        {
            if (AscensionSaveData.Data.ChallengeIsActive(daggerChallenge.challengeType))
            {
                // With two or more LessLives challenges active, the pliers are left in place and
                // no dagger is added.
                if (__instance.GetNumChallengesOfTypeActive(AscensionChallenge.LessLives) < 2)
                {
                    __instance.currentRun.consumables.Remove("Pliers");
                    __instance.currentRun.consumables.Add("SpecialDagger");
                }
            }
            if (AscensionSaveData.Data.ChallengeIsActive(goatEyeChallenge.challengeType))
            {
                // This check is separate from the dagger one, so either challenge can take effect
                // alone or both together.
                __instance.currentRun.eyeState = EyeballState.Goat;
            }
        }
    }

    public const string PluginGuid = "lantaTor.inscryption.EyeAndDagger";
    private const string PluginName = "EyeAndDagger";
    private const string PluginVersion = "1.0.0";

    public static string Directory;

    internal static BepInEx.Logging.ManualLogSource Log;
    internal static AscensionChallengeInfo goatEyeChallenge_info;
    internal static AscensionChallengeInfo goatEyeChallenge;

    internal static AscensionChallengeInfo daggerChallenge_info;
    internal static AscensionChallengeInfo daggerChallenge;
}

/// <summary>
/// The plugin attribute reads Plugin's own constants, so this GUID does not replace PluginGuid.
/// </summary>
public static class PluginInfo
{
    public const string PLUGIN_GUID = "EyeAndDagger";
    public const string PLUGIN_NAME = "EyeAndDagger";
    public const string PLUGIN_VERSION = "1.0.0";
}
