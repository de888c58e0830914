using UnityEngine;

/// <summary>
/// Hands out the items of an array in random order, each once per round; a new round is
/// shuffled again.
/// </summary>
public class ShuffleBag<T>
{
    private T[] items;
    private int cursor;

    public ShuffleBag(T[] source)
    {
        items = (T[])source.Clone();
        cursor = items.Length;
    }

    public T Next()
    {
        if (cursor >= items.Length)
        {
            Shuffle();
            cursor = 0;
        }
        T item = items[cursor];
        cursor++;
        return item;
    }

    private void Shuffle()
    {
        for (int i = items.Length - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            T swap = items[i];
            items[i] = items[j];
            items[j] = swap;
        }
    }
}
