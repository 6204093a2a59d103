// Stand-in for BepInEx, the host that loads the plugin: its plugin attribute and base class only.
using UnityEngine;
namespace BepInEx;
[AttributeUsage(AttributeTargets.Class)]
public class BepInPlugin(string GUID, string Name, string Version) : Attribute
{
    public string GUID { get; } = GUID;
    public string Name { get; } = Name;
    public string Version { get; } = Version;
}
public class BaseUnityPlugin : MonoBehaviour;
