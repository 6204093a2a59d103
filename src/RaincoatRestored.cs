/*
 * Reworks the ImmuneToDebuff item through Harmony patches applied in Awake. The item's FixedUpdate
 * is skipped, and its override succeeds whenever the holder has a health component. Each stack
 * adds a flat 100 maximum health when stats are recalculated. AddBuff consults OverrideDebuff
 * before adding a buff, and the BuffDef overload of OverrideDebuff is prefixed so PermanentCurse
 * is never blocked. A language-change handler rewrites the item's pickup and description text for
 * the listed languages.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using BepInEx;
using HarmonyLib;
using RoR2;
using RoR2.Items;
using UnityEngine;
using UnityEngine.AddressableAssets;
namespace Prototype;
[BepInPlugin(identifier, "RaincoatRestored", version)]
public class RaincoatRestored : BaseUnityPlugin
{
    public const string identifier = "prototype.raincoat";
    public const string version = "0.1.0";
    /// <summary>
    /// Returning false skips the original method entirely. The result depends only on the body
    /// having this behavior with a health component, so every call for such a holder succeeds and
    /// plays the impact effect at the body's core position.
    /// </summary>
    [HarmonyPatch(typeof(ImmuneToDebuffBehavior), "TryApplyOverride")]
    [HarmonyPrefix]
    static bool TryApplyOverride(CharacterBody body, ref bool __result)
    {
        ImmuneToDebuffBehavior itemBehavior = body.GetComponent<ImmuneToDebuffBehavior>();
        __result = itemBehavior && itemBehavior.healthComponent;
        if (__result)
        {
            // The effect prefab is loaded through Addressables on each successful block, and
            // WaitForCompletion blocks until the asset is ready.
            EffectManager.SimpleImpactEffect(Addressables.LoadAssetAsync<GameObject>("RoR2/DLC1/ImmuneToDebuff/ImmuneToDebuffEffect.prefab").WaitForCompletion(),
                                             body.corePosition, Vector3.up, true);
        }
        return false;
    }
    /// <summary>
    /// Inserts a bonus just before the maxHealth setter is called. For example, with 2 stacks a
    /// computed 110 becomes 110 + 2 * 100 = 310; without an inventory the value passes through
    /// unchanged.
    /// </summary>
    [HarmonyPatch(typeof(CharacterBody), "RecalculateStats")]
    [HarmonyTranspiler]
    static IEnumerable<CodeInstruction> RecalculateStats(IEnumerable<CodeInstruction> instructions)
    {
        var target = typeof(CharacterBody).GetProperty("maxHealth").SetMethod;
        foreach (var instruction in instructions)
        {
            if (target != null && instruction.Calls(target))
            {
                // Clearing target means only the first maxHealth setter call gets the bonus, so
                // later setter calls pass through untouched.
                target = null;
                // The stack already holds the instance and the new health value. Pushing this lets
                // the delegate consume (health, body) and push the adjusted float, which the
                // original setter call then consumes.
                yield return new CodeInstruction(OpCodes.Ldarg_0);
                yield return Transpilers.EmitDelegate<Func<float, CharacterBody, float>>((health, body)=>
                    body.inventory ? health + body.inventory.GetItemCount(DLC1Content.Items.ImmuneToDebuff) * 100 : health
                );
            }
            yield return instruction;
        }
    }
    /// <summary>
    /// Returning false from a prefix cancels the original, so the buff is not added when
    /// OverrideDebuff reports true for this buff index and body.
    /// </summary>
    [HarmonyPatch(typeof(CharacterBody), nameof(AddBuff), [typeof(BuffIndex)])]
    [HarmonyPrefix]
    static bool AddBuff(CharacterBody __instance, BuffIndex buffType)=>!ImmuneToDebuffBehavior.OverrideDebuff(buffType, __instance);
    [HarmonyPatch(typeof(ImmuneToDebuffBehavior), nameof(OverrideDebuff), [typeof(BuffDef), typeof(CharacterBody)])]
    [HarmonyPrefix]
    static bool OverrideDebuff(BuffDef buffDef, ref bool __result)
    {
        // For PermanentCurse, both the result and the return value are false, which skips the
        // original and never blocks the curse. For every other buff, this returns true, so the
        // original runs and decides the result itself.
        return __result = RoR2Content.Buffs.PermanentCurse != buffDef;
    }
    public void Awake()
    {
        // Patches every Harmony-attributed method of this class. The nameof targets reuse this
        // class's own method names, which match the game methods being patched.
        Harmony.CreateAndPatchAll(GetType());
        Language.onCurrentLanguageChanged += () =>
        {
            var language = Language.currentLanguage;
            var pickup = language?.name switch
            {
                "en" => "Become immune to all debuffs. Increase maximum health.",
                "de" => "Werde immun gegen alle Debuffs. Erhöhe die maximale Gesundheit.",
                "es-ES" => "Te vuelve inmune a todas las penalizaciones. Aumenta la salud máxima.",
                "FR" => "Devenez immunisé à tous les affaiblissements. Augmente les PV max.",
                "IT" => "Diventa immune a tutti i debuff. Aumenta la salute massima.",
                "ja" => "すべてのデバフの影響を受けない。最大ヘルスが上昇。",
                "ko" => "모든 디버프에 면역이 됩니다. 최대 체력이 증가합니다.",
                "pt-BR" => "Concede imunidade a todas as penalidades. Aumenta a saúde máxima.",
                "RU" => "Получает невосприимчивость ко всем отрицательным эффектам. Увеличивает максимальный запас здоровья.",
                "tr" => "Tüm düşürücülere karşı bağışıklık kazan. Maksimum sağlığı artırır.",
                "zh-CN" => "免疫所有减益效果。增加最大生命值。",
                _ => null
            };
            // A null or unlisted language returns here, keeping the game's own strings. Both
            // switches list the same names, so the description is never set to null past this
            // check.
            if (pickup == null)
            {
                return;
            }
            language.SetStringByToken("ITEM_IMMUNETODEBUFF_PICKUP", pickup);
            language.SetStringByToken("ITEM_IMMUNETODEBUFF_DESC", language.name switch
            {
                "en" => "Whenever you would receive a <style=cIsDamage>debuff</style>, prevent it. Increases <style=cIsHealing>maximum health</style> by <style=cIsHealing>100</style> <style=cStack>(+100 per stack)</style>.",
                "de" => "Wann immer du einen <style=cIsDamage>Debuff</style> erhalten würdest, wehre ihn ab. Erhöht <style=cIsHealing>maximale Gesundheit</style> um <style=cIsHealing>100</style> <style=cStack>(+100 pro Stapel)</style>.",
                "es-ES" => "Siempre que recibes una <style=cIsDamage>penalización</style>, la anula. Aumenta la <style=cIsHealing>salud máxima</style> en <style=cIsHealing>100</style> <style=cStack>(+100 por acumulación)</style>.",
                "FR" => "Quand vous êtes sur le point de subir un <style=cIsDamage>affaiblissement</style>, évitez-le. Améliore les <style=cIsHealing>PV max</style> de <style=cIsHealing>100</style> <style=cStack>(+100 par cumul)</style>.",
                "IT" => "Ogni volta che riceveresti un <style=cIsDamage>debuff</style>, previenilo. Aumenta la <style=cIsHealing>salute massima</style> di <style=cIsHealing>100</style> <style=cStack>(+100 per accumulo)</style>.",
                "ja" => "<style=cIsDamage>デバフ</style>を受けるといつも、それを防ぐ。<style=cIsHealing>最大ヘルス</style>を <style=cIsHealing>100</style> <style=cStack>(スタックごとに +100)</style> 増やす。",
                "ko" => "<style=cIsDamage>디버프</style>를 방지합니다. <style=cIsHealing>최대 체력</style>이 <style=cIsHealing>100</style><style=cStack>(중첩당 +100)</style> 증가합니다.",
                "pt-BR" => "Sempre que receber uma <style=cIsDamage>penalidade</style>, anule-a. Aumenta a <style=cIsHealing>saúde máxima</style> em <style=cIsHealing>100</style> <style=cStack>(+100 por acúmulo)</style>.",
                "RU" => "Отменяет получаемый <style=cIsDamage>отрицательный эффект</style>. Увеличивает <style=cIsHealing>максимальный запас здоровья</style> на <style=cIsHealing>100</style> <style=cStack>(+100 за шт.)</style>.",
                "tr" => "Ne zaman bir <style=cIsDamage>düşürücü</style> alırsan, onu önle. <style=cIsHealing>Maksimum sağlığı</style> <style=cIsHealing>100</style> <style=cStack>(birikim başına +100)</style> artırır.",
                "zh-CN" => "防止你获得<style=cIsDamage>减益</style>效果。使<style=cIsHealing>最大生命值</style>增加<style=cIsHealing>100</style><style=cStack>（每层+100）</style>。",
                _ => null
            });
        };
    }
    /// <summary>
    /// Skips the behavior's FixedUpdate on every tick.
    /// </summary>
    [HarmonyPatch(typeof(ImmuneToDebuffBehavior), "FixedUpdate")]
    [HarmonyPrefix]
    static bool FixedUpdate() => false;
}
