using UnityEngine;

/// <summary>
/// Per-scene singleton. s_Instance finds an object of type T in the scene the first time it is
/// read, and Awake registers the first instance to wake. Objects are not kept across scene loads; a
/// destroyed instance compares equal to null in Unity, so the next read finds the new scene's
/// object.
/// </summary>
public class SingletonOneScene<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T s_Instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = FindObjectOfType<T>();
            }
            return _instance;
        }
    }
    
    public virtual void Awake()
    {
        if(_instance == null)
        {
            _instance = this as T;
        }
    }
}
