using UnityEngine;
using UnityEngine.SceneManagement;

public class Service : MonoBehaviour
{
    public static Service instance;

    public static bool UnityEditor = true;          //自己调试的地方，增强部分全局变量！注意！

    /*==============================================  
    *声明
    *==============================================
    */
    private static int order_num = 99;
    public static int order_num1 = 99;
    public static int order_num2 = 99;

    #region 判断游戏退出时需要的全局游戏界面部分
    private GameObject JumpJumpmainMenu;        //JumpJump退出时的界面
    private GameObject GameOverUI;              //JoyJump退出时的界面

    private GameObject PanelGamePLay;           //HopIn退出时的界面
    private GameObject GuoDongOnemainMenu;      //GuoDongOne退出时的界面
    //GuoDongTwo在Start界面的时候就判断了
    private GameObject B_Replay;                //JumpDown退出时的界面

    #endregion

    #region 获取物体
    public tapToPlay GuoDongOneTapToPlay;
    public EndlessManager.Game_Controller JumpDownGameController;
    public HopIn.QMenuManager HopInQMenuManager;
    public CharacterScroller JoyJumpCharacterScroller;
    #endregion

    void Awake()                //第一次进入游戏的时候要做的事情！
    {
        GlobalValue.TheRecordNumber = PlayerPrefsExtend.GetIntArray("TheRecordNumber", 0, 10);          //解锁情况
        Time.timeScale = 1;

        if(SceneManager.GetActiveScene().name == "Main")
        {
            
        }

        CallVideoAppeared();        //游戏开始的时候要刷新视频
        CallCommentAppeared();      //游戏开始的时候要刷新Comment
    }
    void Start()
    { 
        //JumpJump退出
        if (SceneManager.GetActiveScene().name == "JumpJump")
        {
            JumpJumpmainMenu = GameObject.Find("mainMenu");
        }
        //JoyJump退出
        if (SceneManager.GetActiveScene().name == "JoyJump")
        {
            GameOverUI = GameObject.Find("GameOverUI");
        }
        //HopIn退出
        if (SceneManager.GetActiveScene().name == "HopIn")
        {
            PanelGamePLay = GameObject.Find("PanelGamePLay");
        }
        //GuoDongOne退出
        if (SceneManager.GetActiveScene().name == "GuoDongOne")
        {
            GuoDongOnemainMenu = GameObject.Find("mainMenu");
        }
        //JumpDown退出
        if (SceneManager.GetActiveScene().name == "JumpDown")
        {
            GameObject g = GameObject.Find("Game_Controller_Canvas");
            B_Replay = g.transform.Find("[GAMEOVER]/B_Replay").gameObject;
        }

        if(SceneManager.GetActiveScene().name == "5.Start")         //记录跳转界面
        {
            GlobalValue.TheRecordNumber[5] = 1;
            PlayerPrefsExtend.SetIntArray("TheRecordNumber", GlobalValue.TheRecordNumber);
        }

    }

    void Update()
    {
#if UNITY_EDITOR
        if (Input.GetKeyDown(KeyCode.K))
        {
            GlobalValue.Coin += 5000;
        }
#endif
    }

    #region  支付1部分
    
    public void CallPay1(int index)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num = 1;          //支付类型1

        jo.Call("SDKPay",index,order_num);
    }
    public void CallPay2(int index)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num = 2;          //支付类型2

        jo.Call("SDKPay", index, order_num);
    }
    public void CallPay3(int index)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num = 3;          //支付类型3

        jo.Call("SDKPay", index, order_num);
    }
    public void CallPay4(int index)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num = 4;          //支付类型4

        jo.Call("SDKPay", index, order_num);
    }
    public void CallPay5(int index)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num = 5;          //支付类型5

        jo.Call("SDKPay", index, order_num);
    }
    public void CallPay6(int index)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num = 6;          //支付类型6

        jo.Call("SDKPay", index, order_num);
    }
    public void GetPayCallback(string str)
    {
        
        bool bRet = bool.Parse(str);

        if (bRet)
        {
            if(order_num == 1)
            {
                GlobalValue.Coin += 500;
                GlobalValue.TheRecordNumber[0] = 1;
                PlayerPrefsExtend.SetIntArray("TheRecordNumber", GlobalValue.TheRecordNumber);
                GameObject canvas = GameObject.Find("Canvas");
                GameObject m = canvas.transform.Find("MainMenuBackground/Shop/MainMenuShop(Clone)/Commodity1/Buy1").gameObject;
                m.SetActive(false);
            }
            else if(order_num == 2)
            {
                GlobalValue.Coin += 1000;
            }
            else if (order_num == 3)
            {
                GlobalValue.Coin += 5000;
            }
            else if (order_num ==4)
            {
                GlobalValue.Coin += 10000;
            }
            else if (order_num ==5)
            {
                GlobalValue.Coin += 20000;
            }
            order_num = 99;
        }
    }
    #endregion

    #region   安卓部分
    public void CallInMenu()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("in_Maps_Screen");
    }

    public void CallInGame()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("in_Game_Screen");
    }
    #endregion

    #region  开机是否显示按钮决策！
    public void CallVideoAppeared()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("get_Show_Video_Button");
    }
    public void GetValueOfVideoCallback(string str)
    {
        int bRet = int.Parse(str);
        GlobalValue.VideoAppear = bRet;
    }
    #endregion

    #region   视频部分
    public void CallVideo(int num)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num1 = num;           //视频方位选择

        jo.Call("show_Inter_Video_Ad",order_num1);
    }

    public void GetVideoCallback(string str)
    {
        bool bRet = bool.Parse(str);

        if (bRet)
        {
            if (order_num1 == 1)
            {
                GlobalValue.Coin += 500;
            }
            else if(order_num1 == 2)
            {
                Debug.Log("paoku复活");
            }
            else if (order_num1 == 3)
            {
                PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") + 30);
                GuoDongOneTapToPlay.updateCoins();
            }
            else if(order_num1 == 4 || order_num1 == 5 || order_num1 == 6)
            {
            }
            else if (order_num1 == 7)
            {
                PlayerPrefs.SetInt("COINS", PlayerPrefs.GetInt("COINS") + 20);
                JumpDownGameController.UpdateCoinsText();
            }
            else if (order_num1 == 8)
            {
            }
            else if (order_num1 == 9)
            {
                PlayerPrefs.SetInt("acorns", PlayerPrefs.GetInt("acorns") + 100);
                HopInQMenuManager.CallBackOnVideoIsRewardBtnClick();       //This means it's OK to go to the MENU PAGE!!
                HopInQMenuManager.UpdatextAcornQty();
            }
            else if (order_num1 == 10)
            {
            }
            else if(order_num1 == 11)
            {
                PlayerPrefs.SetInt("ONEFALL_COINS",PlayerPrefs.GetInt("ONEFALL_COINS") + 30);
                JoyJumpCharacterScroller.UpdateTotalCoins();
            }
            else if(order_num1 == 12)
            { }


            order_num1 = 99;
        }
        
    }
    #endregion

    #region   评论开关部分
    public void CallCommentAppeared()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("get_Show_Cm_Button");
    }
    public void GetValueOfCommentCallback(string str)
    {
        int bRet = int.Parse(str);
        GlobalValue.CommentAppear = bRet;
    }
    #endregion

    #region   评论部分

    public void CallComment(int num)        //展示评论按键
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        order_num2 = num;           //评论方位选择

        jo.Call("show_Cm_Dialog", order_num2);
    }

    public void GetCmCallback(string str)
    {
        bool bRet = bool.Parse(str);

        if (bRet)
        {
            if (order_num2 == 1)        //商店第六关
            {
                GlobalValue.Coin += 5000;       //给5000金币
                GlobalValue.TheRecordNumber[6] = 1;     //解锁
                PlayerPrefsExtend.SetIntArray("TheRecordNumber", GlobalValue.TheRecordNumber);

                if(SceneManager.GetActiveScene().name == "4.Start")
                {
                }
            }
            else if(order_num2 == 2)        //钩钩界面解锁
            {
                GlobalValue.TheRecordNumber[6] = 1;     //解锁
                MainGameManager._instance.Lock.SetActive(false);
                PlayerPrefsExtend.SetIntArray("TheRecordNumber", GlobalValue.TheRecordNumber);
            }
            
            order_num2 = 99;        //以免后面继续评论出现问题
            CallCommentAppeared();  //重新刷新界面
        }
    }
    #endregion

    #region   互推
    public void CallHutuiAppeared()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("get_Show_Hutui_Button");
    }

    public void GetValueOfHutuiCallback(string str)
    {
        int bRet = int.Parse(str);
        GlobalValue.HutuiAppear = bRet;
    }

    public void CallHutui()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("go_To_Hutui_App_Detail");
    }
    #endregion

    #region   兑换验证码部分
    public void CallCdkey()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("show_Ex_Dialog");
    }
  
    public void GetEx_ID(string str)            //Java返回字符串之后执行该操作
    {
        int result = int.Parse(str);
        if(result == 1)
        {
            GlobalValue.Coin += 500;
        }
        else if(result == 2)
        {
            GlobalValue.Coin += 1000;
        }
        else if (result == 3)
        {
            GlobalValue.Coin += 1500;
        }
        else if (result == 4)
        {
            GlobalValue.Coin += 2000;
        }
        else if (result == 5)
        {
            GlobalValue.Coin += 2500;
        }
        else if (result == 6)
        {
            GlobalValue.Coin += 3000;
        }
        else if (result == 7)
        {
            GlobalValue.Coin += 3500;
        }
        else if (result == 8)
        {
            GlobalValue.Coin += 4000;
        }
        else if (result == 9)
        {
            GlobalValue.Coin += 4500;
        }
        else if (result == 10)
        {
            GlobalValue.Coin += 5000;
        }
    }
    #endregion

    #region   检测Button按钮展示比例部分
    public void CallGetNoTest_BL()  //获取百分比
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("get_NoTest_BL");
    }

    public void GetPercentCallback(string str)
    {
        int bRet = int.Parse(str);
        GlobalValue.GetNoTest_BL = bRet;
    }
    #endregion

    #region   补单部分
    public void CallBudan()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("check_Budan_Now");
    }
    public void GetBudanCallback(string str)
    {
        int bRet = int.Parse(str);
        if(bRet != 0)
        {
            order_num = bRet;
            GetPayCallback("true");
        }
    }
    #endregion

    #region 检测广告展示比例
    public void CallShowAdsLevel()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("get_Show_Ad_Level");
    }

    public void GetShowAdsLevel(string str)
    {
        int bRet = int.Parse(str);
        GlobalValue.GetShowAdsLevel = bRet;
    }

    #endregion

    #region   显示广告(自己显示)
    public void CallShowAds()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("show_Inter_Ad");
    }
     
    //有关再次检测服务器方面

    public void CallCheckAgain()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("checkSendFlag_Again");
    }
    #endregion

    #region   显示弹窗
    public void CallShowToast(string str0)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("showToast",str0);
    }
    #endregion

    #region   切换UI

    public void CallUIType()            //请求UI类型
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("get_UI_Type");
    }

    public void GetUIType(string str)
    {
        int bRet = int.Parse(str);
        GlobalValue.UITypeAppear = bRet;
    }

    #endregion

    #region   退出游戏部分
    public void GameExit()
    {
        if (SceneManager.GetActiveScene().name == "Main" || SceneManager.GetActiveScene().name == "Main2")       //主菜单界面不判断！
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            jo.Call("gameExit");
        }

        else if ((SceneManager.GetActiveScene().name == "JumpJump" && JumpJumpmainMenu.activeSelf) || (SceneManager.GetActiveScene().name == "JoyJump" && GameOverUI.activeSelf)  //JumpJump/JoyJump
            || (SceneManager.GetActiveScene().name == "HopIn" && PanelGamePLay.activeSelf)                      //HopIn
            || (SceneManager.GetActiveScene().name == "GuoDongTwo")                                             //GuoDongTwo
            || (SceneManager.GetActiveScene().name == "GuoDongOne" && GuoDongOnemainMenu.activeSelf)            //GuoDongOne
            || (SceneManager.GetActiveScene().name == "JumpDown" && !B_Replay.activeSelf))                      //JumpDown
        {
            CallUIType();

            if (GameObject.Find("Audio_Ads") == null)
            {
                return;
            }
            Destroy(GameObject.Find("Audio_Ads"));

            if (GlobalValue.UITypeAppear == 1)
            {
                SceneManager.LoadScene("Main");
            }
            else if (GlobalValue.UITypeAppear == 2)
            {
                SceneManager.LoadScene("Main2");
            }
        }

        else if(SceneManager.GetActiveScene().name == "Character")
        {
            SceneManager.LoadScene("JoyJump");
        }
    }

    #endregion

    #region 打开游戏信息
    public void OpenMoreGame()          //显示更多游戏
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("JD_MoreGame");
    }

    public void OpenInfo()              //开发者信息
    {
        GameObject Canvas = GameObject.Find("Canvas");
        Transform Information = Canvas.transform.Find("Information");
        if (Information != null)
        {
            Information.gameObject.SetActive(true);
        }
    }
    #endregion
}
