using UnityEngine;

//фабричный класс, возвращающий объекты типа GameObject из массива объектов
public class RandomFactory {
    
    public GameObject[] Objects;

    //метод возвращает объект массива по индексу или null, если индекс вне массива
    public GameObject Get(int i)
    {
        // Out-of-range indexes return null instead of throwing.
        if (i >= 0 && i < Objects.Length)
        {
            return Objects[i];
        }
        else
        {
            return null;
        }
    }

    //метод возвращает объект из массива рандомно выбранный
    public GameObject GetRandom()
    {
        // An empty array gives index 0, which Get turns into null.
        return Get(Random.Range(0, Objects.Length));
    }
}
