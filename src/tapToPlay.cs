/*
 * Shows the saved totalCoins count in coinsText when updateCoins is called.
 */
using UnityEngine;
using UnityEngine.UI;

//GuoDongOne

public class tapToPlay : MonoBehaviour
{
    public Text coinsText;

    public void updateCoins()
    {
        coinsText.text = PlayerPrefs.GetInt("totalCoins").ToString();
    }
}
