/*
 * The start screen. A three-second intro moves one image, spins it a full turn and halves its
 * scale while another image fills; it then shows the start prompt and hides the moving image. The
 * hover handlers switch the prompt between two rich-text strings, but only once the fill is
 * complete. A left click starts the game only while the highlighted string is shown, which means
 * while the pointer is over the prompt. Starting opens the selection screen, hides this one and
 * clears MenuScene.isFirstEnter.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StarScene : MonoBehaviour
{
    public Image image;
    public Image image2;
    public Text text;
    public SelectScene sence;
    [SerializeField]private AudioSource _audio;
    private string _baseColor = "<color=#F0FF39>点击开始</color>";
    private string _highlightColor = "<color=#FF5D39>点击开始</color>";
    void Start()
    {
        image.transform.DOLocalMoveX(300, 3).SetEase(Ease.Linear);
        image.transform.DOLocalMoveY(-335, 3).SetEase(Ease.Linear);
        // FastBeyond360 makes the -360 target give one full turn rather than no rotation.
        image.transform.DOLocalRotate(new Vector3(0, 0, -360), 3, RotateMode.FastBeyond360).SetEase(Ease.Linear);
        image.transform.DOScale(0.5f, 3).SetEase(Ease.Linear);
        image2.DOFillAmount(1f, 3).SetEase(Ease.Linear).OnComplete(()=> {
            text.text = "点击开始";
            image.gameObject.SetActive(false);
        });
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0)&&text.text.Equals(_highlightColor))
        {
            Debug.Log("开始游戏");

            _audio.Play();
            sence.gameObject.SetActive(true);
            gameObject.SetActive(false);
            MenuScene.isFirstEnter = false;
        }
    }
    public void TextEnter()
    {
        // Hover is ignored until the fill finishes, so clicks during the intro cannot start the
        // game.
        if (image2.fillAmount < 1) return;

        text.text = _highlightColor;
    }
    public void TextExit()
    {
        if (image2.fillAmount < 1) return;

        text.text = _baseColor;
    }
}
