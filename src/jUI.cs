/*
 * Drives the game screen's buttons, colour theme and sound from shared flags and saved
 * preferences. Every frame, Update shows the video and comment buttons from GlobalValue flags. It
 * recolours the camera, materials and texts for the "lamp" mode and mutes audio from "sound".
 * Button handlers save preferences and reload scenes. retry counts plays in "ads", and Update
 * resets that count once it equals jgameManager.adShow.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class jUI : MonoBehaviour
{
	public GameObject mainMenu;
	public GameObject lampObjes;
	public GameObject turnbackObjes;
	public Material gameObjeMate;
	public Material trailMate;
	public Material shopMeta;
	public Material gameObjeTextureMate;
	public Text splashText;
	public Text gameOverText;
	public Text score;
	public Sprite[] lampSprite;
	public Sprite[] soundSprite;
	public Sprite[] turnbackSprite;
	Service service;

	public Button VideoBtn;
	public Button CommentBtn;

	public GameObject backgame;

	public GameObject BackMenu;

	// Use this for initialization
	void Start()
	{
		backgame.SetActive(true);
		// The button listeners below read this field when clicked, so it must be set before any
		// click.
		service = GameObject.Find("Main Camera").GetComponent<Service>();
		Social.localUser.Authenticate(success => { });

		if(GlobalValue.VideoAppear == 1)
        {
			VideoBtn.gameObject.SetActive(true);
		}
		else 
		{
			VideoBtn.gameObject.SetActive(false);
		}
		
		if(GlobalValue.CommentAppear == 1)
        {
			CommentBtn.gameObject.SetActive(true);
		}	
		else
		{
			CommentBtn.gameObject.SetActive(false);
		}

		VideoBtn.onClick.AddListener(() =>
		{
			service.CallVideo(1);
			
		}); 

		CommentBtn.onClick.AddListener(() =>
		{
			service.CallComment(1);
		});
	}

	// Update is called once per frame
	void Update()
	{

		// These checks run every frame, so a change to the GlobalValue flags from other code shows
		// up without a scene reload.
		if (GlobalValue.VideoAppear == 1)
		{
			VideoBtn.gameObject.SetActive(true);
		}
		else
		{
			VideoBtn.gameObject.SetActive(false);
		}

		if (GlobalValue.CommentAppear == 1)
		{
			CommentBtn.gameObject.SetActive(true);
		}
		else
		{
			CommentBtn.gameObject.SetActive(false);
		}

		// An unset "lamp" reads as 0 and gives the white background with black objects and text.
		// Any other value inverts those colours and swaps the sprite indices.
		if (PlayerPrefs.GetInt("lamp") == 0)
		{
			Camera.main.backgroundColor = new Color32(255, 255, 255, 255);
			// These are shared Material assets, so the colour applies to every renderer that uses
			// them.
			gameObjeMate.SetColor("_Color", new Color32(0, 0, 0, 255));
			trailMate.SetColor("_Color", new Color32(0, 0, 0, 255));
			shopMeta.SetColor("_Color", new Color32(255, 255, 255, 255));
			gameObjeTextureMate.SetColor("_Color", new Color32(0, 0, 0, 255));
			splashText.color = new Color32(0, 0, 0, 255);
			gameOverText.color = new Color32(0, 0, 0, 255);
			score.color = new Color32(0, 0, 0, 255);
			lampObjes.GetComponent<Image>().sprite = lampSprite[0];
			turnbackObjes.GetComponent<Image>().sprite = turnbackSprite[1];
		}
		else
		{
			Camera.main.backgroundColor = new Color32(0, 0, 0, 255);
			gameObjeMate.SetColor("_Color", new Color32(255, 255, 255, 255));
			trailMate.SetColor("_Color", new Color32(255, 255, 255, 255));
			shopMeta.SetColor("_Color", new Color32(0, 0, 0, 255));
			gameObjeTextureMate.SetColor("_Color", new Color32(255, 255, 255, 255));
			splashText.color = new Color32(255, 255, 255, 255);
			gameOverText.color = new Color32(255, 255, 255, 255);
			score.color = new Color32(255, 255, 255, 255);
			lampObjes.GetComponent<Image>().sprite = lampSprite[1];
			turnbackObjes.GetComponent<Image>().sprite = turnbackSprite[0];
		}
		// An unset "sound" reads as 0, so audio plays until the preference is set to a nonzero
		// value.
		if (PlayerPrefs.GetInt("sound") == 0)
		{

			GetComponent<AudioSource>().mute = false;
		}
		else
		{
			GetComponent<AudioSource>().mute = true;
		}
		// For example, with adShow at 3, three retries take "ads" from 0 to 3, and the next frame
		// resets it to 0.
		if (PlayerPrefs.GetInt("ads") == jgameManager.adShow)
		{
			PlayerPrefs.SetInt("ads", 0);
			PlayerPrefs.Save();

		}
	}

	public void retry()
	{
		// This count is compared against jgameManager.adShow in Update.
		PlayerPrefs.SetInt("ads", PlayerPrefs.GetInt("ads") + 1);
		PlayerPrefs.Save();
		SceneManager.LoadScene("JumpJump");
	}

	public void lamp()
	{
		// Only 0 flips to 1. Every other stored value becomes 0. Either way the scene reloads.
		if (PlayerPrefs.GetInt("lamp") == 0)
		{
			PlayerPrefs.SetInt("lamp", 1);
			PlayerPrefs.Save();
			SceneManager.LoadScene("JumpJump");
		}
		else
		{
			PlayerPrefs.SetInt("lamp", 0);
			PlayerPrefs.Save();
			SceneManager.LoadScene("JumpJump");
		}
	}

	public void turnback()
	{
		SceneManager.LoadScene("Main");
	}

	public void OnBackMenuBtnClick()
    {
		SceneManager.LoadScene("JumpJump");
	}
	
	static System.Action<bool> ew;

	public static bool UnityEditor = false;
}
