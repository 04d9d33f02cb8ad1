using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shop panel that holds the item slots. DeactiveSelectAllItemShop hides every slot's select marker
/// so that ItemShop can then mark just one. Start shows the remove-ads button only while NOADS is
/// 0.
/// </summary>
public class PanelShop : MonoBehaviour
{
    public GameObject btnBuyAds;
    public List<ItemShop> lstItemShop = new List<ItemShop>();


    public void DeactiveSelectAllItemShop()
    {
        for (int i = 0; i < lstItemShop.Count; i++)
        {
            lstItemShop[i].DeactiveObjSelect();
        }
    }

    private void Start()
    {
        if(DataGame.s_Instance.NOADS == 0)
        {
            btnBuyAds.gameObject.SetActive(true);
        }
        else
        {
            btnBuyAds.gameObject.SetActive(false);
        }
        
    }

    #region cac btn
    public void BtnRemoveAds()
    {

    }

    public void BtnBuyPack1()
    {

    }

    public void BtnBuyPack2()
    {

    }

    public void BtnBuyPack3()
    {

    }
    #endregion
}
