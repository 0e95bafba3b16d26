using UnityEngine;

public class Singleton<T> where T : Object
{
    static T instance;

    // The scene's T, found on first use and kept.
    public static T Instance => instance ??= Object.FindObjectOfType<T>();
}
