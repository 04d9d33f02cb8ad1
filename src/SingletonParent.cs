using UnityEngine;

/// <summary>
/// Singleton that persists across scenes. The first instance is registered and marked
/// DontDestroyOnLoad, and any later copy destroys its own GameObject in Awake. The lazy getter also
/// marks an object it finds as persistent; if none exists, _instance stays null and the access to
/// gameObject throws.
/// </summary>
public class SingletonParent<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T s_Instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = FindObjectOfType<T>();
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }
    
    public virtual void Awake()
    {
        if(_instance == null)
        {
            _instance = this as T;
            DontDestroyOnLoad(this);
        }else if(this != _instance)
        {
            // A copy from a reloaded scene removes itself, so the instance from the first scene
            // remains the only one.
            Destroy(gameObject);
        }
    }
}
