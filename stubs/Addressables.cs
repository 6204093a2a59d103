// Stand-in for Unity's Addressables: the game's art is not here, so each asset is a blank placeholder named after its key.
namespace UnityEngine.AddressableAssets;
public static class Addressables
{
    public static AsyncOperationHandle<T> LoadAssetAsync<T>(object key) where T : Object, new() => new(new T { name = key.ToString() });
}
public record struct AsyncOperationHandle<T>(T result)
{
    public readonly T WaitForCompletion() => result;
}
