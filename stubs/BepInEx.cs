// Stand-in for BepInEx, the plugin loader: only the types the plugin names.
using System;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInProcess : Attribute
    {
        public BepInProcess(string processName) { }
    }

    public abstract class BaseUnityPlugin { }
}
