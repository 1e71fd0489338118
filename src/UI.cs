/*
 * Keeps a Unity menu and game-over UI in step with stored settings: each frame it shows or hides
 * the video, reward and comment objects from GlobalValue flags, and mutes the main camera and
 * "water" audio sources and swaps their button sprites from PlayerPrefs. The sound and music
 * handlers only flip the stored value, so the change appears on the next Update. retry counts
 * plays in "showAd" and reloads the scene, and Update resets that counter. Other handlers forward
 * to Service or load a main scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI : MonoBehaviour
{
	public Sprite[] soundSprites, musicSprites;
	public Button soundBtn, musicBtn;
	public GameObject command, video, GameOverVideoIsReward, MenuVideoIsReward;
	public Service service;

    void Start ()
	{
		// Start runs the same flag checks as Update so the objects are right on the first frame.
		if(GlobalValue.VideoAppear == 1)
        {
			video.SetActive(true);
			GameOverVideoIsReward.SetActive(true);
			MenuVideoIsReward.SetActive(true);
		}
		else
        {
			video.SetActive(false);
			GameOverVideoIsReward.SetActive(false);
			MenuVideoIsReward.SetActive(false);
		}
		if(GlobalValue.CommentAppear == 1)
        {
			command.SetActive(true);
		}
		else
        {
			command.SetActive(false);
		}
		// Needs objects named exactly "characterPrice" and "logoText", each carrying a Text
		// component, in the loaded scene.
		GameObject.Find("characterPrice").GetComponent<Text>().text = gameManager.characterPrice.ToString();
		GameObject.Find("logoText").GetComponent<Text>().text = gameManager.gameName;
		Social.localUser.Authenticate((bool success) => { });
	}

    void Update()
	{
		if(GlobalValue.VideoAppear == 1)
        {
			video.SetActive(true);
			GameOverVideoIsReward.SetActive(true);
			MenuVideoIsReward.SetActive(true);
		}
		else
        {
			video.SetActive(false);
			GameOverVideoIsReward.SetActive(false);
			MenuVideoIsReward.SetActive(false);
		}
		if(GlobalValue.CommentAppear == 1)
        {
			command.SetActive(true);
		}
		else
        {
			command.SetActive(false);
		}
		// With showAdAfterDeathTimes set to 3, the third retry stores 3, and the next Update sets
		// the counter back to 0.
		if (PlayerPrefs.GetInt("showAd") >= gameManager.showAdAfterDeathTimes) 
		{
			PlayerPrefs.SetInt("showAd", 0);
			PlayerPrefs.Save();
		}
		// A missing key reads as 0, so music starts unmuted.
		if (PlayerPrefs.GetInt("music") == 0) 
		{
			Camera.main.GetComponent<AudioSource> ().mute = false;
			musicBtn.GetComponent<Image> ().sprite = musicSprites [0];
		} 
		else 
		{
			Camera.main.GetComponent<AudioSource> ().mute = true;
			musicBtn.GetComponent<Image> ().sprite = musicSprites [1];
		}
		if (PlayerPrefs.GetInt("sound") == 0) 
		{
			GameObject.Find ("water").GetComponent<AudioSource> ().mute = false;
			soundBtn.GetComponent<Image> ().sprite = soundSprites [0];
		} 
		else 
		{
			GameObject.Find ("water").GetComponent<AudioSource> ().mute = true;
			soundBtn.GetComponent<Image> ().sprite = soundSprites [1];
		}
	}

	public void rate()
	{
		Application.OpenURL (gameManager.rateUrl);
	}

	public void leader()
	{
		Social.ReportScore (PlayerPrefs.GetInt ("highScore"), gameManager.leaderBoardId, (bool success) => { });
		Social.ShowLeaderboardUI ();
	}

	public void sound()
	{
		// Any stored value other than 0 becomes 0.
		if (PlayerPrefs.GetInt ("sound") == 0)
			PlayerPrefs.SetInt ("sound", 1);
		else
			PlayerPrefs.SetInt ("sound", 0);
		PlayerPrefs.Save ();
	}

	public void music()
	{
		if (PlayerPrefs.GetInt ("music") == 0)
			PlayerPrefs.SetInt ("music", 1);
		else
			PlayerPrefs.SetInt ("music", 0);
		PlayerPrefs.Save ();
	}

	public void retry()
	{
		PlayerPrefs.SetInt ("showAd", PlayerPrefs.GetInt ("showAd") + 1);
		PlayerPrefs.Save ();
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void OnBackMainBtnClick()
	{
		Camera.main.GetComponent<Service>().CallUIType();
		// The value is read after CallUIType runs, and any value other than 1 or 2 loads no scene.
		if (GlobalValue.UITypeAppear == 1)
		{
			SceneManager.LoadScene("Main");
		}
		else if (GlobalValue.UITypeAppear == 2)
		{
			SceneManager.LoadScene("Main2");
		}
		
	}

	public void OnCommandBtnClick()
	{
		service.CallComment(1);
	}

	public void OnVideoBtnClick()
	{
		service.CallVideo(1);
	}

	public void OnVideoIsReward()
	{
		service.CallVideo(3);
	}
}
