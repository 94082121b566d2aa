// Stand-in for the Unity engine: only what the plugin and the other stand-ins use.
namespace UnityEngine;

public class ScriptableObject
{
    public static T CreateInstance<T>() where T : ScriptableObject, new() => new();
}

public class MonoBehaviour
{
}

public class Texture2D
{
    public string name;
    public byte[] bytes;
}

public class Sprite
{
    public Texture2D texture;
}
