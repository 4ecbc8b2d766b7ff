/*
 * Builds the level list and handles its buttons and hover styling. Awake clones the prefab once
 * per entry of level and pairs it with the same index in levelImg, so levelImg must be at least as
 * long as level. Each label is numbered from 1, so index 0 gives level 1. The return button slides
 * the selection screen's Top panel back in and hides this screen. The hover handlers use sprites
 * and colors at index 1 and 3 for hover and 0 and 2 for normal, so sprites needs four entries and
 * colors two.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class LevelScene : MonoBehaviour
{
    public Sprite[] sprites;
    public Color[] colors;
    public LevelItem prefab;
    public int[] level;
    public Sprite[] levelImg;
    public AudioSource audio;
    public GameObject window;
    public Transform group;
    public Button Rtn;
    public Button Next;
    public SelectScene scene;
    private void Awake()
    {
        for (int i = 0; i < level.Length; i++)
        {
            LevelItem item = Instantiate(prefab,group);
            item.gameObject.SetActive(true);
            item.level = level[i];
            item.image.sprite = levelImg[i];
            item.text.text = "冒险模式第"+(i+1).ToString()+"关";
        }
        Rtn.onClick.AddListener(()=> {
            audio.Play();
            scene.Top.anchoredPosition = new Vector2(0, 467);
            scene.Top.DOAnchorPosY(6, 0.3f).SetEase(Ease.Linear);
            gameObject.SetActive(false);
        });
        Next.onClick.AddListener(()=> {
            audio.Play();
            window.SetActive(true);
        });
    }
    public void OnEnter(LevelItem item)
    {
        item.bg.sprite = sprites[1];
        item.text.color = colors[1];
    }
    public void OnExit(LevelItem item)
    {
        item.bg.sprite = sprites[0];
        item.text.color = colors[0];
    }
    public void OnEnter(Image image)
    {
        image.sprite = sprites[3];
    }
    public void OnExit(Image image)
    {
        image.sprite = sprites[2];
    }
}
