// Stand-in for the parts of Risk of Rain 2 that the plugin patches and calls: bodies, buffs, items, effects and language.
using System.Runtime.CompilerServices;
using UnityEngine;
namespace RoR2;
public class CharacterBody : MonoBehaviour
{
    readonly HashSet<BuffIndex> buffs = [];
    public float baseMaxHealth = 100;
    public Vector3 corePosition;
    public float maxHealth { get; private set; }
    public Inventory inventory => GetComponent<Inventory>();
    /// <summary>
    /// Only copies baseMaxHealth, unlike the game, where stats also come from level and items.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RecalculateStats() => maxHealth = baseMaxHealth;
    /// <summary>
    /// A set, so adding a buff twice changes nothing, unlike the game, which counts stacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddBuff(BuffIndex buffType) => buffs.Add(buffType);
    public bool HasBuff(BuffDef buffDef) => buffs.Contains(buffDef.buffIndex);
}
public class HealthComponent : MonoBehaviour;
public class Inventory : MonoBehaviour
{
    readonly Dictionary<ItemDef, int> itemStacks = [];
    public void GiveItem(ItemDef itemDef, int count) => itemStacks[itemDef] = GetItemCount(itemDef) + count;
    public int GetItemCount(ItemDef itemDef) => itemStacks.GetValueOrDefault(itemDef);
}
public class ItemDef : ScriptableObject;
public class BuffDef : ScriptableObject
{
    public BuffIndex buffIndex;
    public bool isDebuff;
}
public enum BuffIndex { }
public static class BuffCatalog
{
    static readonly List<BuffDef> buffDefs = [];
    public static BuffDef GetBuffDef(BuffIndex buffIndex) => buffDefs[(int)buffIndex];
    internal static BuffDef Register(string name, bool isDebuff)
    {
        var buffDef = new BuffDef { name = name, isDebuff = isDebuff, buffIndex = (BuffIndex)buffDefs.Count };
        buffDefs.Add(buffDef);
        return buffDef;
    }
}
public static class RoR2Content
{
    public static class Buffs
    {
        public static readonly BuffDef PermanentCurse = BuffCatalog.Register("PermanentCurse", true);
        public static readonly BuffDef Bleeding = BuffCatalog.Register("Bleeding", true);
        public static readonly BuffDef Cloak = BuffCatalog.Register("Cloak", false);
    }
}
public static class DLC1Content
{
    public static class Items
    {
        public static readonly ItemDef ImmuneToDebuff = new() { name = "ImmuneToDebuff" };
    }
}
public static class EffectManager
{
    public static void SimpleImpactEffect(GameObject effectPrefab, Vector3 hitPos, Vector3 hitNormal, bool transmit) =>
        Console.WriteLine($"effect {effectPrefab.name} at {hitPos}");
}
public class Language
{
    readonly Dictionary<string, string> strings = [];
    public string name { get; private init; }
    public static Language currentLanguage { get; private set; }
    public static event Action onCurrentLanguageChanged;
    public void SetStringByToken(string token, string localizedString) => strings[token] = localizedString;
    public static string GetString(string token) => currentLanguage?.strings.GetValueOrDefault(token) ?? token;
    public static void SetCurrentLanguage(string languageName)
    {
        // A new, empty language on each call, unlike the game, which switches to one loaded from
        // its files.
        currentLanguage = new Language { name = languageName };
        onCurrentLanguageChanged?.Invoke();
    }
}
