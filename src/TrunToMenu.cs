/*
 * Fetches the Service's video, comment and UI-type switches, then after one second loads the menu
 * scene that the UI type picks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//老版：单游戏公版展示界面

public class TrunToMenu : MonoBehaviour
{
    void Start()
    {
        Camera.main.GetComponent<Service>().CallVideoAppeared();
        Camera.main.GetComponent<Service>().CallCommentAppeared();
        Camera.main.GetComponent<Service>().CallUIType();
        Invoke("TurnScene", 1);
    }

    public void TurnScene()
    {
        // Values other than 1 or 2 load no scene.
        if(GlobalValue.UITypeAppear == 1)
        {
            SceneManager.LoadScene("Main");
        }
        else if(GlobalValue.UITypeAppear == 2)
        {
            SceneManager.LoadScene("Main2");
        }
    }
}
