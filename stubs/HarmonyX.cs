// Stand-in for the two calls of HarmonyX, the Harmony that BepInEx ships, that Lib.Harmony lacks; both hand on to Lib.Harmony.
namespace HarmonyLib;
public static class HarmonyX
{
    extension(Harmony)
    {
        public static Harmony CreateAndPatchAll(Type type)
        {
            var harmony = new Harmony(type.FullName);
            harmony.CreateClassProcessor(type).Patch();
            return harmony;
        }
    }
    extension(Transpilers)
    {
        public static CodeInstruction EmitDelegate<T>(T action) where T : Delegate => CodeInstruction.CallClosure(action);
    }
}
