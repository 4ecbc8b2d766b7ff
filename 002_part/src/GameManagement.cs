using UnityEngine;

/// <summary>
/// Ends the level: the game over window when an attacker reaches the line, the win window when the
/// boss dies.
/// </summary>
public class GameManagement : MonoBehaviour
{
    public static GameManagement Instance;
    public GameObject gameOverWindow;
    public GameObject winWindow;

    private void Awake()
    {
        Instance = this;
    }

    public void gameOver()
    {
        Debug.Log("游戏结束");
        gameOverWindow.SetActive(true);
    }

    public void win()
    {
        Debug.Log("胜利");
        winWindow.SetActive(true);
    }
}
