/*
 * Drives the round menu. On start it enables a button for each unlocked round and sets the global
 * volume from a stored flag. Clicks store the chosen round, which the finish triggers read, and
 * load a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RoundSelect : MonoBehaviour
{
    public Button[] Rounds;
    public int RoundUnLock;
    public int UnLockRound;
    public GameObject LoadingImg;

    // Start is called before the first frame update
    private void Start()
    {
        UnLockRound1();
        if (PlayerPrefs.GetInt("volume", 1) == 1)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void SelectRound(int round)
    {
        // The finish triggers compare this with unlockRound to decide whether a win advances it.
        PlayerPrefs.SetInt("Round", round);
    }

    public void UnLockRound1()
    {
        RoundUnLock = PlayerPrefs.GetInt("unlockRound", 1);
        print(RoundUnLock);
        // Buttons 0 through unlockRound-1 become interactable; with the default of 1, only the
        // first is.
        for (var i = 0; i < RoundUnLock; i++) Rounds[i].interactable = true;
    }

    public void OnBtnClick(string scene)
    {
        SceneManager.LoadScene(scene);
        GameObject.Find("Ads").SendMessage("ShowInterstitial");
        LoadingImg.SetActive(true);
    }
}
