// Stand-in for the BepInEx mod loader: the plugin attributes and base class.
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid)
        {
        }
    }

    public class PluginInfo
    {
        public string Location;
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        // The loader's part: the full path of the plugin's own dll.
        public PluginInfo Info { get; }

        protected Logging.ManualLogSource Logger { get; } = new();

        protected BaseUnityPlugin() => Info = new() { Location = GetType().Assembly.Location };
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
    }
}
