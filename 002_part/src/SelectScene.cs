/*
 * The main selection screen: it loads saved players, animates the menu panels in and wires every
 * menu button. Start loads the Players key into PlayerDatas if the key exists and slides Lift up
 * over one second. If a save and a current player exist, it then shows that player's name and
 * slides Top down; otherwise it opens the name window, which creates the first player. Buttons
 * with no content route to Wait, which shows a shared notice window. Update copies the current
 * player's name into nameText every frame, so changes made in SaveWindow appear without extra
 * calls.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class SelectScene : MonoBehaviour
{
    public Text nameText;
    public Button[] buttons1;
    public Button[]buttons2;
    public Button saveButton;
    public GameObject window;
    public Button windowBtn;
    public GameObject window3;
    public Button window3Btn;
    public GameObject Namewindow;
    public InputField nameInput;
    public Button nameBtn;
    [SerializeField]private AudioSource _audio;
    [SerializeField]private LevelScene levelScene;
    public RectTransform Top;
    public RectTransform Lift;
    public SaveWindow saveWindow;
    public Button MoreBtn;
    public Button PackageBtn;
    public Button MapBtn;
    public Button OtherBtn;
    public GameObject mapWomdow;
    public GameObject setwindow;
    public Button setWindowRtnBtn;
    public Button setWindowCheckBtn;
    void Start()
    {
        bool isExist = ES3.KeyExists("Players");
        if (isExist)
        {
            ES3.LoadInto<PlayerDatas>("Players", PlayerDatas.Get());
        }
        // The panels start off-screen each time, Lift at y -1007 and Top at y 467. Top's resting y
        // of 6 is the same target LevelScene tweens it back to.
        Lift.anchoredPosition=new Vector2(282.1f, -1007);
        Top.anchoredPosition = new Vector2(0, 467);
        Lift.DOAnchorPosY(-76.52f, 1f).SetEase(Ease.Linear).OnComplete(() => {
            if (isExist&&PlayerDatas.cur!=null)
            {
                nameText.text = PlayerDatas.cur.name;
                Top.DOAnchorPosY(6, 0.3f).SetEase(Ease.Linear);
                return;
            }
            Namewindow.SetActive(true);
        });
        // buttons1 and buttons2 need at least three entries each, since indexes 0 to 2 are wired
        // here.
        buttons1[0].onClick.AddListener(() => {
            _audio.Play();
            levelScene.gameObject.SetActive(true);
        });
        MoreBtn.onClick.AddListener(Wait);
        PackageBtn.onClick.AddListener(Wait);
        MapBtn.onClick.AddListener(() =>
        {
            _audio.Play();
            mapWomdow.SetActive(true);
        });
        OtherBtn.onClick.AddListener(Wait);
        buttons1[1].onClick.AddListener(Wait);
        buttons1[2].onClick.AddListener(Wait);
        buttons2[0].onClick.AddListener(() => {
            _audio.Play();
            setwindow.SetActive(true);
        });
        buttons2[1].onClick.AddListener(Wait);
        buttons2[2].onClick.AddListener(() => {
            _audio.Play();
            Application.Quit();
        });
        saveButton.onClick.AddListener(() => {
            _audio.Play();
            saveWindow.gameObject.SetActive(true);
        });
        windowBtn.onClick.AddListener(() => {
            _audio.Play();
            window.SetActive(false);
        });
        nameBtn.onClick.AddListener(() => {
            // Empty input is ignored silently, without the click sound.
            if (string.IsNullOrEmpty(nameInput.text))
            {

                return;
            }
            _audio.Play();
            // Names must be unique; a duplicate opens window3 instead of creating the player.
            if (PlayerDatas.Get().players.Find(t=>t.name==nameInput.text)!=null)
            {
                window3.SetActive(true);
                return;
            }
            nameText.text = nameInput.text;
            Namewindow.SetActive(false);
            PlayerDatas.Add(new PlayerSave(nameInput.text));
            ES3.Save("Players", PlayerDatas.Instanse);
            Top.DOAnchorPosY(6, 0.3f).SetEase(Ease.Linear);
            // Create only deactivates the save window, so the window stays closed after the first
            // player is made.
            saveWindow.Create();
        });
        window3Btn.onClick.AddListener(()=> {
            _audio.Play();
            window3.SetActive(false);
        });
        setWindowRtnBtn.onClick.AddListener(() => {
            _audio.Play();
            setwindow.SetActive(false);
        });
        setWindowCheckBtn.onClick.AddListener(() => {
            _audio.Play();
            // Opens an external web page in the system browser.
            Application.OpenURL("https://share.example/s/000000000000");
        });
    }
    private void Update()
    {
        if (PlayerDatas.Instanse!=null)
        {
            if(PlayerDatas.cur!=null)
            {
                nameText.text = PlayerDatas.cur.name;
            }
            else
            {
                nameText.text = "";
            }
        }
       
    }
    private void Wait()
    {
        _audio.Play();
        window.SetActive(true);

    }
    public void OnEnter(GameObject obj )
    {
        obj.SetActive(true);
    }
    public void OnExit(GameObject obj)
    {
        obj.SetActive(false);
    }

}
