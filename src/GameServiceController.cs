/*
 * Component whose Start does nothing.
 */
using UnityEngine;

public class GameServiceController : MonoBehaviour
{
    void Start()
    {
        
    }
}
