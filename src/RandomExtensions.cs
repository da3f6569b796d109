using UnityEngine;
using System.Linq;
using System.Collections.Generic;

//класс предоставляет методы рандомного выбора элементов массива, коллекции и т.д.
public static class RandomExtensions {

    //метод возвращает случайный элемент из массива данных
    public static T Rnd<T>(this T[] items)
    {
        // The upper bound of the integer Range is exclusive; an empty array throws.
        return items[Random.Range(0, items.Length)];
    }

    //метод возвращает случайный елемент из коллекции
    public static T Rnd<T>(this IEnumerable<T> items)
    {
        // The sequence is enumerated twice, so it should give the same items each time.
        return items.ToList()[Random.Range(0, items.Count())];
    }
}
