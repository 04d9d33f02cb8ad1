/*
 * Component whose Start does nothing; the imported namespaces are not used here.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class GooglePlayServices : MonoBehaviour
{

    void Start()
    {
        
    }

    
}
