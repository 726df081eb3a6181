/*
 * Works as a finish-line trigger. It counts RaceDog-tagged colliders that enter before the player.
 * When the Player collider enters, it switches cameras, ranks the player and reports a win or loss
 * to GameManager. On a win it may raise the stored unlockRound value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Round2 : MonoBehaviour

{
    /// <summary>
    /// Counts RaceDog entries so far; the player's position is this plus one.
    /// </summary>
    private int count;
    public GameObject FCamera;
    public GameObject FCamera1;
    public GameObject gamemanager;
    public GameObject Lighting;
    public Text WiningText;
    public Text LosingText;

    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        print("abc");
        if (other.gameObject.tag == "RaceDog") count++;
        if (other.gameObject.tag == "Player")
        {
            FCamera.GetComponent<CompleteCameraController>().enabled = false;
            FCamera1.SetActive(true);

            // Four or fewer entries ahead means position 1 to 5 qualifies; count 4 gives position
            // 5, while count 5 loses with position 6.
            if (count <= 4)
            {
                WiningText.text = "Congratulation! You Quilified For Semi Final and Your Position is " + (count + 1);
                gamemanager.GetComponent<GameManager>().OnLevelComplete();
                Lighting.SetActive(true);
                // unlockRound only rises when the round just played is the highest unlocked one,
                // so replaying an earlier round unlocks nothing new.
                if (PlayerPrefs.GetInt("unlockRound", 1) == PlayerPrefs.GetInt("Round", 1))
                {
                    print("true");
                    PlayerPrefs.SetInt("unlockRound", PlayerPrefs.GetInt("unlockRound", 1) + 1);
                }
            }
            else
            {
                LosingText.text = "You Lose and Your Position is " + (count + 1);
                gamemanager.GetComponent<GameManager>().OnGameOver();
            }
        }
    }
}
