/*
 * Checks that a plugin registers two challenges and adds a postfix to the game's NewRun that
 * changes the new run's consumables and eye. The static constructor runs Awake once before any
 * test. The NewRun helper then replaces the shared static save data's active challenges and reads
 * back the run that the patched NewRun builds.
 */
using DiskCardGame;
using HarmonyLib;
using InscryptionAPI.Ascension;
using System.Reflection;
using Xunit;

namespace EyeAndDagger.Tests;

public class PluginTests
{
    // Loads the plugin once, as the engine does; a second Awake would patch NewRun twice.
    static PluginTests() => typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);

    /// <summary>
    /// Single throws on no match or on two matches, so a duplicate registration also fails.
    /// </summary>
    static AscensionChallengeInfo Challenge(string title) => ChallengeManager.Challenges.Single(c => c.title == title);

    static RunState NewRun(params AscensionChallenge[] active)
    {
        // Replacing the whole list keeps challenges from earlier tests out of this run.
        AscensionSaveData.Data.activeChallenges = active.ToList();
        AscensionSaveData.Data.NewRun(new List<CardInfo>());
        return AscensionSaveData.Data.currentRun;
    }

    [Fact]
    public void AwakeRegistersBothChallengesAndPatchesNewRun()
    {
        AscensionChallengeInfo dagger = Challenge("Dagger"), eye = Challenge("Goat Eye");
        Assert.Equal((-5, "dagger.png", "dagger_on.png"), (dagger.pointValue, dagger.iconSprite.texture.name, dagger.activatedSprite.texture.name));
        Assert.Equal((0, "eye.png", "eye_on.png"), (eye.pointValue, eye.iconSprite.texture.name, eye.activatedSprite.texture.name));
        Assert.NotEqual(dagger.challengeType, eye.challengeType);
        // One postfix shows that Awake patched NewRun exactly once.
        Assert.Single(Harmony.GetPatchInfo(typeof(AscensionSaveData).GetMethod("NewRun")).Postfixes);
    }

    [Fact]
    public void DaggerReplacesPliersUnlessLessLivesTwice()
    {
        AscensionChallenge dagger = Challenge("Dagger").challengeType;
        Assert.Equal(["SpecialDagger"], NewRun(dagger).consumables);
        // LessLives is listed twice because the test checks that Dagger keeps the Pliers in that
        // case.
        Assert.Equal(["Pliers"], NewRun(dagger, AscensionChallenge.LessLives, AscensionChallenge.LessLives).consumables);
        Assert.Equal(["Pliers"], NewRun().consumables);
    }

    [Fact]
    public void GoatEyeGivesTheGoatEye()
    {
        Assert.Equal(EyeballState.Goat, NewRun(Challenge("Goat Eye").challengeType).eyeState);
        Assert.Equal(EyeballState.Default, NewRun().eyeState);
    }
}
