/*
 * Shows the saved COINS count in coinsText when UpdateCoinsText is called; a missing key shows 0.
 */
using UnityEngine;
using UnityEngine.UI;

//JumpDown

namespace EndlessManager
{
    public class Game_Controller : MonoBehaviour
    {
        public Text coinsText;

        public void UpdateCoinsText()
        {
            coinsText.text = PlayerPrefs.GetInt("COINS").ToString();
        }
    }
}
