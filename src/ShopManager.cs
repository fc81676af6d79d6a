/*
 * Switches between shop screens and trades diamonds for life packs; enabling it shows screen 2 and
 * refreshes the free offers.
 */
using UnityEngine;

public class ShopManager : MBEnhancer
{
    public GameObject[] screens;
    int currScreenID, lastScreenID;
    int[] livePacks = new int[]{ 25,50,100};
	int[] requireDiamonds = new int[]{ 150,400,650 };
   

    void OnEnable()
    {
        ShowScreen(2);
        AdsMaster.Instance.UpdateFreeItems();
    }

    public void ShowScreen(int id)
    {
        lastScreenID = currScreenID;
        currScreenID = id;

        screens[lastScreenID].SetActive(false);
        screens[currScreenID].SetActive(true);
    }

    /// <summary>
    /// packID indexes both arrays; for example, 1 spends 400 diamonds for 50 lives. With too few
    /// diamonds, screen 1 opens instead.
    /// </summary>
    public void BuyLifePack(int packID)
    {
        if (gameState.GameDiamonds >= requireDiamonds[packID])
        {
            gameState.GameDiamonds -= requireDiamonds[packID];
            gameState.GameLives += livePacks[packID];
        }
        else
        {
            ShowScreen(1);
        }
    }

}
