/// <summary>
/// An object handed out by ObjectPool&lt;T&gt;: the pool tells it its owner when it is allocated,
/// and Recycle gives it back to that pool.
/// </summary>
public interface IPoolAllocatedObject<T> where T : class, new()
{
    void InitPool(ObjectPool<T> objPool);

    T Downcast();

    void Recycle();
}
