/*
 * A level entry button. In Awake it takes the AudioSource from its own object, and each click
 * plays that sound and loads the scene named GameScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelItem : MonoBehaviour
{
    public Image image;
    public Image bg;
    public Text text;
    public int level;
    public Button button;
    private AudioSource _audio;

    private void Awake()
    {
        _audio = GetComponent<AudioSource>();
        button.onClick.AddListener(()=> {
            _audio.Play();
            SceneManager.LoadScene("GameScene");
        });
    }
}
