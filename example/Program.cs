// Does the host's part, BepInEx's and the game's, through the stand-ins: loads the plugin, then makes one character.
// Usage: dotnet run --project example -- <raincoats> <language>
using Prototype;
using RoR2;
using RoR2.Items;
using UnityEngine;

// Both arguments are required; a missing or non-numeric raincoat count throws here.
var raincoats = int.Parse(args[0]);
// Awake is called by hand, as no host runs it, and before any body exists.
new GameObject().AddComponent<RaincoatRestored>().Awake();

var character = new GameObject();
var body = character.AddComponent<CharacterBody>();
character.AddComponent<HealthComponent>();
character.AddComponent<Inventory>().GiveItem(DLC1Content.Items.ImmuneToDebuff, raincoats);
if (raincoats > 0)
{
    character.AddComponent<ImmuneToDebuffBehavior>();
}
body.RecalculateStats();
Console.WriteLine($"maxHealth: {body.maxHealth} (base {body.baseMaxHealth}, {raincoats} raincoat(s))");

foreach (var buffDef in new[] { RoR2Content.Buffs.Bleeding, RoR2Content.Buffs.PermanentCurse, RoR2Content.Buffs.Cloak })
{
    body.AddBuff(buffDef.buffIndex);
    Console.WriteLine($"{buffDef.name}: {(body.HasBuff(buffDef) ? "added" : "prevented")}");
}

// An unknown language name shows the raw tokens instead of text.
Language.SetCurrentLanguage(args[1]);
Console.WriteLine($"ITEM_IMMUNETODEBUFF_PICKUP: {Language.GetString("ITEM_IMMUNETODEBUFF_PICKUP")}");
Console.WriteLine($"ITEM_IMMUNETODEBUFF_DESC: {Language.GetString("ITEM_IMMUNETODEBUFF_DESC")}");
