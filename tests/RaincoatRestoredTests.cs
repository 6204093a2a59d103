using Prototype;
using RoR2;
using RoR2.Items;
using UnityEngine;
using Xunit;
namespace Tests;
public class RaincoatRestoredTests
{
    /// <summary>
    /// Awake is called by hand, since no host runs it; the static constructor does this once,
    /// before any test of the class.
    /// </summary>
    static RaincoatRestoredTests() => new GameObject().AddComponent<RaincoatRestored>().Awake();

    /// <summary>
    /// Each flag leaves out one component; the raincoats go into the inventory even when the count
    /// is 0.
    /// </summary>
    static CharacterBody Body(int raincoats, bool behaviour = true, bool healthComponent = true, bool inventory = true)
    {
        var gameObject = new GameObject();
        var body = gameObject.AddComponent<CharacterBody>();
        if (healthComponent) gameObject.AddComponent<HealthComponent>();
        if (inventory) gameObject.AddComponent<Inventory>().GiveItem(DLC1Content.Items.ImmuneToDebuff, raincoats);
        if (behaviour) gameObject.AddComponent<ImmuneToDebuffBehavior>();
        return body;
    }

    [Fact]
    public void EveryDebuffIsPreventedWithTheEffectAndOtherBuffsAreAdded()
    {
        var body = Body(1);
        var output = new StringWriter();
        Console.SetOut(output);
        body.AddBuff(RoR2Content.Buffs.Bleeding.buffIndex);
        body.AddBuff(RoR2Content.Buffs.Bleeding.buffIndex);
        body.AddBuff(RoR2Content.Buffs.Cloak.buffIndex);
        Assert.False(body.HasBuff(RoR2Content.Buffs.Bleeding));
        Assert.True(body.HasBuff(RoR2Content.Buffs.Cloak));
        // Split gives one more piece than there are matches: two stopped Bleedings give three
        // pieces, and 3 - 1 = 2.
        Assert.Equal(2, output.ToString().Split("ImmuneToDebuffEffect").Length - 1);
    }

    /// <summary>
    /// Each case leaves out exactly one of the behaviour or the health component.
    /// </summary>
    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void DebuffIsAddedWithoutBehaviourOrHealthComponent(bool behaviour, bool healthComponent)
    {
        var body = Body(1, behaviour, healthComponent);
        body.AddBuff(RoR2Content.Buffs.Bleeding.buffIndex);
        Assert.True(body.HasBuff(RoR2Content.Buffs.Bleeding));
    }

    [Fact]
    public void PermanentCurseIsStillAdded()
    {
        // PermanentCurse is registered as a debuff, yet it must still be added.
        var body = Body(1);
        body.AddBuff(RoR2Content.Buffs.PermanentCurse.buffIndex);
        Assert.True(body.HasBuff(RoR2Content.Buffs.PermanentCurse));
    }

    [Fact]
    public void MaxHealthGrowsByHundredPerStackAndStaysWithoutInventory()
    {
        var body = Body(3);
        body.RecalculateStats();
        // Three stacks: 100 base + 3 × 100 = 400.
        Assert.Equal(body.baseMaxHealth + 300, body.maxHealth);
        var bodyWithoutInventory = Body(0, inventory: false);
        bodyWithoutInventory.RecalculateStats();
        Assert.Equal(bodyWithoutInventory.baseMaxHealth, bodyWithoutInventory.maxHealth);
    }

    [Theory]
    [InlineData("de", "Werde immun", "Wann immer")]
    [InlineData("xx", "ITEM_IMMUNETODEBUFF_PICKUP", "ITEM_IMMUNETODEBUFF_DESC")]
    public void ItemTextFollowsTheLanguage(string languageName, string pickupStart, string descriptionStart)
    {
        Language.SetCurrentLanguage(languageName);
        Assert.StartsWith(pickupStart, Language.GetString("ITEM_IMMUNETODEBUFF_PICKUP"));
        Assert.StartsWith(descriptionStart, Language.GetString("ITEM_IMMUNETODEBUFF_DESC"));
    }
}
