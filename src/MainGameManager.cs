/*
 * Runs the main menu: button handlers load the game scenes, and Update copies the global coin
 * count into CoinText and shows Lock only while the comment switch is 1 and record slot 6 is still
 * 0. A HopIn click while Lock is shown opens comment dialog 2 through the Service instead of
 * loading the scene. The Service's reply to that dialog reaches this object through the static
 * _instance set in Start and clears Lock.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainGameManager : MonoBehaviour
{
    public static MainGameManager _instance;

    public Text CoinText;
    public GameObject Lock;

    public Service service;

    public void OnGuoDongOneBtnClick()
    {
        // CallUIType only sends the request to the Android activity; the answer arrives later
        // through Service.GetUIType.
        Camera.main.GetComponent<Service>().CallUIType();
        SceneManager.LoadScene("GuoDongOne");
    }
    public void OnGuoDongTwoBtnClick()
    {
        Camera.main.GetComponent<Service>().CallUIType();
        SceneManager.LoadScene("GuoDongTwo");
    }
   public void OnJumpJumpBtnClick()
    {
        SceneManager.LoadScene("JumpJump");
    }
    public void OnJumpDownBtnClick()
    {
        SceneManager.LoadScene("JumpDown");
    }

    void Start()
    {
        _instance = this;

        CoinText.text = GlobalValue.Coin.ToString();
    }

    void Update()
    {
        if(GlobalValue.CommentAppear == 1)
        {
            if (GlobalValue.TheRecordNumber[6] == 0)
            {
                Lock.SetActive(true);
            }
            else
            {
                Lock.SetActive(false);
            }
        }
        else
        {
            Lock.SetActive(false);
        }
        if (CoinText.text != GlobalValue.Coin.ToString())
        {
            CoinText.text = GlobalValue.Coin.ToString();
        }
    }
    
    public void OnHopInBtnClick()       //钩钩上锁界面采取拦截式设计
    { 
        if (Lock.activeSelf)
        {
            service.CallComment(2);
        }
        else
        {
            SceneManager.LoadScene("HopIn");
        }
    }
    public void OnJoyJumpBtnClick()
    {
        SceneManager.LoadScene("JoyJump");
    }
    public void OnRewardBtnClick()
    {
        service.CallCdkey();
    }
}
