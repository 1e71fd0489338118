/*
 * Saves a new high score and shows the current and high scores when a game ends. It then asks the
 * main camera's Service to show ads and, outside the editor, calls show_Inter_Ad on the current
 * Android activity.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gameOver : MonoBehaviour
{
    public Text score;
    public Text Hscore;
    Service service;
    // Start is called before the first frame update
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void gameOverVoid()
    {
        // A missing key reads as 0, so on the first run a score of 5 beats the unset high score
        // and is stored as 5.
        if (PlayerPrefs.GetInt("highScore") < PlayerPrefs.GetInt("score"))
        {
            PlayerPrefs.SetInt("highScore", PlayerPrefs.GetInt("score"));
            PlayerPrefs.Save();
        }
        score.text = PlayerPrefs.GetInt("score").ToString();
        Hscore.text = PlayerPrefs.GetInt("highScore").ToString();

		Camera.main.GetComponent<Service>().CallShowAds();
		// The Java bridge exists only on an Android device, so it is skipped when
		// Service.UnityEditor is set.
		if (!Service.UnityEditor)
		{
			using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jo.Call("show_Inter_Ad");
		}
	}
}
