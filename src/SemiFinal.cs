/*
 * Repeats the round finish trigger for the semi-final. RaceDog entries before the player set the
 * player's position. The Player entry ends the race with a win or loss, and a win may advance
 * unlockRound.
 */
using UnityEngine;
using UnityEngine.UI;

public class SemiFinal : MonoBehaviour
{
    private int count;
    public GameObject FCamera;
    public GameObject FCamera1;
    public GameObject gamemanager;
    public GameObject Lighting;
    public Text WiningsText;
    public Text LosingTsext;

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
            // Disables the controller on the first camera and shows the second camera before the
            // result is reported.
            FCamera.GetComponent<CompleteCameraController>().enabled = false;
            FCamera1.SetActive(true);

            // A count of 2 or less means position 1 to 3 qualifies for the final; count 3 gives
            // position 4 and game over.
            if (count <= 2)
            {
                WiningsText.text = "Congratulation! You Quilified For Final and Your Position is " + (count + 1);
                gamemanager.GetComponent<GameManager>().OnLevelComplete();
                Lighting.SetActive(true);
                // Only advances unlockRound when the stored Round equals the highest unlocked
                // round.
                if (PlayerPrefs.GetInt("unlockRound", 1) == PlayerPrefs.GetInt("Round", 1))
                    PlayerPrefs.SetInt("unlockRound", PlayerPrefs.GetInt("unlockRound", 1) + 1);
            }
            else
            {
                LosingTsext.text = "You Lose and Your Position is " + (count + 1);
                gamemanager.GetComponent<GameManager>().OnGameOver();
            }
        }
    }
}
