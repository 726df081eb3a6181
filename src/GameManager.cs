/*
 * Shows the level-complete or game-over panel on request; each panel field must be set before its
 * call.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject LevelCompletePanel;
    public GameObject GameOverPanel;

    public void OnLevelComplete()
    {
        LevelCompletePanel.SetActive(true);
    }

    public void OnGameOver()
    {
        GameOverPanel.SetActive(true);
    }
}
