// Stand-in for the game's own classes: challenges, the save data and a new run.
using UnityEngine;

namespace DiskCardGame;

public class CardInfo
{
}

public enum AscensionChallenge
{
    LessLives,
}

public enum EyeballState
{
    Default,
    Goat,
}

public class AscensionChallengeInfo : ScriptableObject
{
    public string title;
    public string description;
    public int pointValue;
    public Sprite iconSprite;
    public Sprite activatedSprite;
    public AscensionChallenge challengeType;
}

public class RunState
{
    public List<string> consumables = new();
    public EyeballState eyeState;
}

public class AscensionSaveData
{
    public static AscensionSaveData Data = new();

    // Filled by the challenge screen; a challenge may stand in it more than once.
    public List<AscensionChallenge> activeChallenges = new();
    public RunState currentRun;

    public bool ChallengeIsActive(AscensionChallenge challenge) => activeChallenges.Contains(challenge);

    public int GetNumChallengesOfTypeActive(AscensionChallenge challenge) => activeChallenges.Count(c => c == challenge);

    public void NewRun(List<CardInfo> starterDeck) => currentRun = new() { consumables = { "Pliers" } };
}
