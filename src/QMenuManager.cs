/*
 * Shows the saved acorns count in acornText on request, and makes menuPage active again when
 * CallBackOnVideoIsRewardBtnClick runs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HopIn
{
    public class QMenuManager : MonoBehaviour
    {
        public Text acornText;
        public GameObject menuPage;         //HopIn场景里是PanelGamePLay

        public void UpdatextAcornQty()
        {
            acornText.text = PlayerPrefs.GetInt("acorns").ToString();
        }

        public void CallBackOnVideoIsRewardBtnClick()
        {
            menuPage.SetActive(true);
        }
    }
}
