// Example host: does the game's part. Loads the plugin, turns on the challenges named in args
// (a title, or a game challenge such as LessLives), starts a new run and prints it.
using DiskCardGame;
using InscryptionAPI.Ascension;
using System.Reflection;

// The engine calls the private Awake.
typeof(EyeAndDagger.Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new EyeAndDagger.Plugin(), null);
foreach (AscensionChallengeInfo info in ChallengeManager.Challenges)
{
    Console.WriteLine($"{info.title}: {info.pointValue} points, icons {info.iconSprite.texture.name} and {info.activatedSprite.texture.name}");
}
foreach (string name in args)
{
    AscensionSaveData.Data.activeChallenges.Add(ChallengeManager.Challenges.FirstOrDefault(c => c.title == name)?.challengeType ?? Enum.Parse<AscensionChallenge>(name));
}
AscensionSaveData.Data.NewRun(new List<CardInfo>());
RunState run = AscensionSaveData.Data.currentRun;
Console.WriteLine($"New run: consumables {string.Join(", ", run.consumables)}; eye {run.eyeState}");
