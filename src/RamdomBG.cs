using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks a random background sprite at Start. The integer Random.Range excludes its upper bound, so
/// any index from 0 to Count - 1 can come up.
/// </summary>
public class RamdomBG : MonoBehaviour
{
    public SpriteRenderer myRenderer;
    [SerializeField]
    public List<Sprite> lstSpriteBG = new List<Sprite>();

	void Start ()
    {
        RandomBG();
	}

    void RandomBG()
    {
        // An empty list gives index 0, and the next line throws.
        int randomValue = Random.Range(0, lstSpriteBG.Count);
        myRenderer.sprite = lstSpriteBG[randomValue];
    }


}
