/*
 * Shows the saved ONEFALL_COINS count in coinsText when UpdateTotalCoins is called.
 */
using UnityEngine;
using UnityEngine.UI;

//JoyJump

public class CharacterScroller : MonoBehaviour
{
    public Text coinsText;

    public void UpdateTotalCoins()
    {
        coinsText.text = PlayerPrefs.GetInt("ONEFALL_COINS").ToString();
    }
}
