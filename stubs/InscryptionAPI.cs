// Small replacement for the InscryptionAPI library: adding challenges and loading their icons.
using DiskCardGame;
using System.Reflection;
using UnityEngine;

namespace InscryptionAPI.Ascension
{
    public static class ChallengeManager
    {
        // What the challenge screen shows.
        public static readonly List<AscensionChallengeInfo> Challenges = new();

        public static AscensionChallengeInfo Add(string pluginGuid, AscensionChallengeInfo info, int unlockLevel)
        {
            info.challengeType = Enum.GetValues<AscensionChallenge>().Max() + 1 + Challenges.Count;
            Challenges.Add(info);
            return info;
        }
    }
}

namespace InscryptionAPI.Helpers
{
    public static class TextureHelper
    {
        public enum SpriteType
        {
            ChallengeIcon,
        }

        // Reads the file from the folder of the calling plugin's dll.
        public static Sprite GetImageAsSprite(string file, SpriteType type)
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location), file);
            return new Sprite { texture = new Texture2D { name = file, bytes = File.ReadAllBytes(path) } };
        }
    }
}
