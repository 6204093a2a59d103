// Stand-in for the game's behaviour of the item Ben's Raincoat; in the plain game here it prevents nothing.
using System.Runtime.CompilerServices;
using UnityEngine;
namespace RoR2.Items;
public class ImmuneToDebuffBehavior : MonoBehaviour
{
    public HealthComponent healthComponent => GetComponent<HealthComponent>();
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryApplyOverride(CharacterBody body) => false;
    public static bool OverrideDebuff(BuffIndex buffIndex, CharacterBody body) => OverrideDebuff(BuffCatalog.GetBuffDef(buffIndex), body);
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool OverrideDebuff(BuffDef buffDef, CharacterBody body) => buffDef.isDebuff && TryApplyOverride(body);
    [MethodImpl(MethodImplOptions.NoInlining)]
    void FixedUpdate() { }
}
