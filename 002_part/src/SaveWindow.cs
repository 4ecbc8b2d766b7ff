/*
 * A player-profile window that lists the saved players as toggles and lets the user switch,
 * rename, delete and create them. After each change it saves the whole PlayerDatas instance with
 * ES3. OnEnable fills one toggle per player and shows the current player in slot 0, swapping it
 * with whoever is stored at index 0. The toggle listeners then map each slot back to its list
 * index in cur. Select, rename and delete all act on cur, and delete rebuilds the list by calling
 * OnDisable and then OnEnable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SaveWindow : MonoBehaviour
{
    public Transform group;
    public Button creatBtn;
    public Button yes;
    public Button no;
    public Button reset;
    public Button delete;
    public GameObject nameWindow;
    public GameObject nameWindow2;
    public GameObject nameWindow3;
    public AudioSource audio;
    public Button window2Btn;
    public InputField input;
    public InputField nameInput;
    private Toggle[] toggles;
    private Text[] texts;
    private int cur;
    private int Count;
    List<int>needRemove = new List<int>();
    private int catchedIndex;
    private void Awake()
    {
        // Toggle i and Text i are paired by index, so the group must hold its labels in the same
        // order as its toggles, with enough of each for every saved player.
        toggles = group.GetComponentsInChildren<Toggle>(true);
        texts = group.GetComponentsInChildren<Text>(true);
        creatBtn.onClick.AddListener(() => {
            audio.Play();
            nameInput.text = "";
            nameWindow.SetActive(true);
        });
        yes.onClick.AddListener(() => {

            PlayerDatas.Select(cur);
            ES3.Save("Players", PlayerDatas.Instanse);
            gameObject.SetActive(false);
        });
        no.onClick.AddListener(() => {
            audio.Play();
            gameObject.SetActive(false);

        });
        window2Btn.onClick.AddListener(() => {
            audio.Play();
            if (PlayerDatas.Get().players.Find(t => t.name == input.text) != null)
            {
                nameWindow3.SetActive(true);
                return;
            }
            // Picks the label slot that shows player cur, undoing the swap made in OnEnable. With
            // the current player at index 3, slot 0 shows player 3 and slot 3 shows player 0.
            // Renaming cur 0 therefore writes texts[3], and renaming cur 3 writes texts[0].
            int index = cur;
            if (cur == 0)
                index = catchedIndex;
            else if (catchedIndex == cur)
                index = 0;
            texts[index].text = input.text;
            PlayerDatas.Instanse.players[cur].name = input.text;
            ES3.Save("Players", PlayerDatas.Instanse);
            nameWindow2.SetActive(false);
        });
        reset.onClick.AddListener(() =>
        {
            audio.Play();
            input.text = PlayerDatas.Instanse.players[cur].name;
            nameWindow2.SetActive(true);
        });
        delete.onClick.AddListener(() =>
        {
            audio.Play();
            // Hides the toggles using the old Count, before the list shrinks.
            OnDisable();
            // Selects the next player by its index before removal, or wraps to the first player
            // when cur is the last one. If no other player is left, the name window opens so a new
            // one can be created.
            if (cur + 1 < Count)
            {
                PlayerDatas.Select(cur + 1);
            }
            else
            if (Count - 1 > 0)
            {
                PlayerDatas.Select(0);
            }
            else
            {
                nameInput.text = "";
                nameWindow.SetActive(true);
            }
            
            PlayerDatas.Instanse.players.RemoveAt(cur);
            OnEnable();
            ES3.Save("Players", PlayerDatas.Instanse);
        });


    }
    public void Create()
    {
        gameObject.SetActive(false);

    }

    private void OnEnable()
    {
        cur = 0;
        toggles[0].isOn = true;
        List<PlayerSave>ls=PlayerDatas.Instanse.players;
        Count = ls.Count;
        for (int i = 0; i < Count; i++)
        {
            string name = ls[i].name;
            // Copied on each pass so that each listener captures its own index.
            int index = i;
            Toggle tog = toggles[i];
            Text text = texts[i];
            text.text = name;
            tog.gameObject.SetActive(true);
            tog.onValueChanged.RemoveAllListeners();
            // The current player is displayed in slot 0. Slot i takes the old slot-0 label, and
            // choosing it means player 0, while slot 0 now means player i. Toggle 0's listeners
            // are cleared first because an earlier pass may already have given it one.
            if (name == PlayerDatas.cur.name)
            {
                cur = i;
                catchedIndex=i;
                toggles[i].onValueChanged.AddListener((flag) => {
                    if (flag)
                        cur = 0;
                });
                text.text = texts[0].text;
                toggles[0].onValueChanged.RemoveAllListeners();
                toggles[0].onValueChanged.AddListener((flag) => {
                    if (flag)
                        cur = index;
                });
                texts[0].text = name;
                continue;
            }
            tog.onValueChanged.AddListener((flag) => {
                if (flag)
                    cur = index;
            });
        }
        // Six players at most; the create button shows only below that limit.
        creatBtn.gameObject.SetActive(Count<6);
    }

    private void OnDisable()
    {
        // Counts down from the player count of the last OnEnable, switching off each toggle that
        // was used.
        for (int i = Count-1; i >= 0; i--)
        {
            toggles[i].gameObject.SetActive(false);
            toggles[i].isOn = false;
            toggles[i].onValueChanged.RemoveAllListeners();
        }
    }

    void Update()
    {
        
    }
}
