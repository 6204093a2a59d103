// Stand-in for BepInEx, the host that loads the plugin: its plugin attribute and base class only.
using UnityEngine;
namespace BepInEx;
[AttributeUsage(AttributeTargets.Class)]
public class BepInPlugin : Attribute
{
    public BepInPlugin(string GUID, string Name, string Version) { }
}
public class BaseUnityPlugin : MonoBehaviour;
