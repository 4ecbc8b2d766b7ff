/*
 * Builds the menu scene by hand and clicks through the title screen, the selection screen, the
 * level list and the save slots. Saved players are written through ES3 and then checked in both
 * the UI and the save file. MenuScene.isFirstEnter, PlayerDatas.Instanse and PlayerDatas.cur are
 * static, so tests set them before building the scene to choose the title or the selection screen
 * and a fresh or saved player list.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    private MenuScene menu;
    private StarScene star;
    private SelectScene select;
    private LevelScene levels;
    private SaveWindow saves;

    /// <summary>The menu scene: title and selection screens hidden until MenuScene picks one.</summary>
    private void Menu()
    {
        var root = Obj("Menu");
        // Star and Select start inactive so that MenuScene alone decides which one appears.
        star = Wire(Obj("Star", root, false).AddComponent<StarScene>());
        select = Obj("Select", root, false).AddComponent<SelectScene>();
        levels = Obj("Levels", select, false).AddComponent<LevelScene>();
        // The level list and the selection screen refer to each other, and these links must be in
        // place before both are wired.
        levels.scene = select;
        Engine.Set(select, "levelScene", levels);
        select.saveWindow = saves = SaveSlots(select);
        Wire(select);
        Wire(levels);
        star.sence = select;
        // The title's second image starts empty, which makes the intro fill visible.
        star.image2.fillAmount = 0;
        menu = root.AddComponent<MenuScene>();
        menu.starScene = star;
        menu.selectScene = select;
    }

    /// <summary>A later entry: the selection screen after its panel slid in.</summary>
    private void Selection()
    {
        // The flag is static, so setting it before building gives the selection screen instead of
        // the title.
        MenuScene.isFirstEnter = false;
        Menu();
        // 1.5 s is enough for the selection panel to finish sliding in.
        Engine.Run(1.5f);
    }

    /// <summary>The save slots window opened on saved players.</summary>
    private void OpenSlots(int current, params string[] names)
    {
        SavePlayers(current, names);
        Selection();
        Click(select.saveButton);
    }

    [Fact]
    public void TitleOnFirstEntryThenSelection()
    {
        Menu();
        Engine.Frame(0.1f);
        Assert.True(star.gameObject.activeSelf);
        Assert.False(select.gameObject.activeSelf);

        // The engine is reset so that the second build starts from an empty scene.
        Engine.Reset();
        MenuScene.isFirstEnter = false;
        Menu();
        Engine.Frame(0.1f);
        Assert.False(star.gameObject.activeSelf);
        Assert.True(select.gameObject.activeSelf);
    }

    [Fact]
    public void IntroThenHighlightedClickOpensSelection()
    {
        Menu();
        // The trigger is added here so that the title text reacts to hover enter and exit.
        var trigger = star.text.gameObject.AddComponent<EventTrigger>();
        trigger.onPointerEnter.AddListener(star.TextEnter);
        trigger.onPointerExit.AddListener(star.TextExit);
        // A hover at 1 s falls inside the intro, which ignores it.
        Engine.Run(1);
        // Hover does nothing during the intro.
        Engine.Hover(star.text.gameObject);
        Assert.Equal("", star.text.text);
        Assert.True(star.image.gameObject.activeSelf);
        // By 3.1 s the intro has ended: the text is set, the image is hidden, half size and moved
        // to y -335.
        Engine.Run(2.1f);
        Assert.Equal("点击开始", star.text.text);
        Assert.False(star.image.gameObject.activeSelf);
        Assert.Equal(0.5f, star.image.transform.localScale.x, 3);
        Assert.Equal(-335, star.image.transform.localPosition.y, 3);
        // A click on the plain text does not start.
        Engine.PressMouseButton();
        Engine.Frame(0.1f);
        Assert.True(star.gameObject.activeSelf);

        Engine.Hover(star.text.gameObject);
        // Hover enter and exit wrap the text in different colour tags, and the click check follows
        // the hover.
        Assert.Equal("<color=#FF5D39>点击开始</color>", star.text.text);
        Engine.Hover(star.text.gameObject, false);
        Assert.Equal("<color=#F0FF39>点击开始</color>", star.text.text);
        Engine.Hover(star.text.gameObject);
        Engine.PressMouseButton();
        Engine.Frame(0.1f);
        Assert.False(star.gameObject.activeSelf);
        Assert.True(select.gameObject.activeSelf);
        Assert.False(MenuScene.isFirstEnter);
    }

    [Fact]
    public void NewPlayerIsAskedForAName()
    {
        MenuScene.isFirstEnter = false;
        Menu();
        // The name window is still closed at 0.5 s and open by 1.1 s.
        Engine.Run(0.5f);
        Assert.False(select.Namewindow.activeSelf);
        Engine.Run(0.6f);
        Assert.True(select.Namewindow.activeSelf);
        Assert.Equal(-76.52f, select.Lift.anchoredPosition.y, 3);

        // An empty name is ignored without a sound.
        Click(select.nameBtn);
        Assert.True(select.Namewindow.activeSelf);
        Assert.False(select.GetComponentInChildren<AudioSource>().isPlaying);

        select.nameInput.text = "Goku";
        Click(select.nameBtn);
        Assert.False(select.Namewindow.activeSelf);
        Assert.Equal("Goku", select.nameText.text);
        // Confirming a name writes the "Players" key, and the top panel settles at y 6 within 0.4
        // s.
        Assert.True(ES3.KeyExists("Players"));
        Engine.Run(0.4f);
        Assert.Equal(6, select.Top.anchoredPosition.y, 3);

        // A taken name opens the notice, which its button closes.
        Click(select.nameBtn);
        Assert.True(select.window3.activeSelf);
        Assert.Single(PlayerDatas.Instanse.players);
        Click(select.window3Btn);
        Assert.False(select.window3.activeSelf);
    }

    [Fact]
    public void SavedPlayersAndCurrentOneSurviveARestart()
    {
        SavePlayers(1, "Goku", "Vegeta");
        // Clearing the static player data forces the screen to read the players and the current
        // index back from the save.
        PlayerDatas.Instanse = null;
        PlayerDatas.cur = null;
        Selection();
        Assert.Equal(new[] { "Goku", "Vegeta" }, PlayerDatas.Instanse.players.ConvertAll(p => p.name));
        Assert.Equal("Vegeta", select.nameText.text);
        Assert.False(select.Namewindow.activeSelf);
        Assert.Equal(6, select.Top.anchoredPosition.y, 3);

        // Loading again replaces the list rather than adding to it.
        ES3.LoadInto("Players", PlayerDatas.Get());
        Assert.Equal(2, PlayerDatas.Instanse.players.Count);

        // The name follows the current player every frame.
        PlayerDatas.cur.name = "Trunks";
        // The shown name updates on the next frame, and it becomes empty when there is no current
        // player.
        Engine.Frame(0.1f);
        Assert.Equal("Trunks", select.nameText.text);
        PlayerDatas.cur = null;
        Engine.Frame(0.1f);
        Assert.Equal("", select.nameText.text);
    }

    [Fact]
    public void ButtonsOpenTheirWindows()
    {
        SavePlayers(0, "Goku");
        Selection();
        // These six buttons share one window, which windowBtn closes.
        foreach (var b in new[] { select.MoreBtn, select.PackageBtn, select.OtherBtn, select.buttons1[1], select.buttons1[2], select.buttons2[1] })
        {
            Click(b);
            Assert.True(select.window.activeSelf, b.name);
            Click(select.windowBtn);
            Assert.False(select.window.activeSelf);
        }
        Click(select.MapBtn);
        Assert.True(select.mapWomdow.activeSelf);
        Click(select.buttons2[0]);
        Click(select.setWindowCheckBtn);
        // The check button opens a fixed address, which the engine records in openedURL.
        Assert.Equal("https://share.example/s/000000000000", Application.openedURL);
        Click(select.setWindowRtnBtn);
        Assert.False(select.setwindow.activeSelf);
        Click(select.buttons1[0]);
        Assert.True(levels.gameObject.activeSelf);
        Click(select.saveButton);
        Assert.True(saves.gameObject.activeSelf);
        // Quit is only requested by the last button, not by any of the earlier ones.
        Assert.False(Application.quitRequested);
        Click(select.buttons2[2]);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void LevelListItemsHoverReturnAndLoad()
    {
        MenuScene.isFirstEnter = false;
        Menu();
        // The item starts inactive and serves as a template, and the list fills its group with
        // clones of it.
        var item = Obj("item", levels, false).AddComponent<LevelItem>();
        item.gameObject.AddComponent<AudioSource>();
        levels.prefab = Wire(item);
        // One item is made per value. colors[0] is the normal text colour and colors[1] the hover
        // colour.
        levels.level = new[] { 1, 2, 3 };
        levels.colors = new[] { Color.white, new Color(1, 0, 0) };
        Wire(levels);
        Engine.Run(1.5f);
        Click(select.buttons1[0]);

        var items = levels.group.GetComponentsInChildren<LevelItem>();
        Assert.Equal(3, items.Length);
        Assert.Equal("冒险模式第3关", items[2].text.text);
        Assert.Equal(3, items[2].level);
        Assert.Same(levels.levelImg[2], items[2].image.sprite);
        // Each clone has its own Image rather than sharing the template's.
        Assert.NotSame(item.image, items[0].image);
        levels.OnEnter(items[1]);
        Assert.Same(levels.sprites[1], items[1].bg.sprite);
        Assert.Equal(new Color(1, 0, 0), items[1].text.color);
        levels.OnExit(items[1]);
        Assert.Same(levels.sprites[0], items[1].bg.sprite);
        // The Image overload uses sprites[3], apart from the items' sprites[0] and sprites[1].
        levels.OnEnter(levels.window.AddComponent<Image>());
        Assert.Same(levels.sprites[3], levels.window.GetComponent<Image>().sprite);

        Click(levels.Next);
        Assert.True(levels.window.activeSelf);
        Click(items[1].button);
        // The item button only records the GameScene load, and the test checks that request.
        Assert.Equal("GameScene", SceneManager.loadedScene);

        Click(levels.Rtn);
        Assert.False(levels.gameObject.activeSelf);
        // Returning puts the top panel at y 467, and it slides back to 6 within 0.4 s.
        Assert.Equal(467, select.Top.anchoredPosition.y, 3);
        Engine.Run(0.4f);
        Assert.Equal(6, select.Top.anchoredPosition.y, 3);
    }

    /// <summary>
    /// The slot texts, read in child order.
    /// </summary>
    private string[] Slots() => System.Array.ConvertAll(saves.group.GetComponentsInChildren<Text>(), t => t.text);

    [Fact]
    public void SlotsShowCurrentFirstAndSelectionIsSaved()
    {
        OpenSlots(1, "A", "B", "C");
        // The current player is swapped into slot 0, so with B current the order is B, A, C.
        Assert.Equal(new[] { "B", "A", "C" }, Slots());
        Assert.True(saves.creatBtn.gameObject.activeSelf);

        Click(saves.group.GetChild(2));
        Click(saves.yes);
        Assert.Equal("C", PlayerDatas.cur.name);
        Assert.False(saves.gameObject.activeSelf);
        // The saved current value is the player's index in the list, not the slot number.
        Assert.Contains("\"current\": 2", File.ReadAllText(ES3.filePath));

        // Slot 0 holds C now and slot 2 holds A; picking slot 0 again selects C.
        Click(select.saveButton);
        Assert.Equal(new[] { "C", "B", "A" }, Slots());
        Click(saves.group.GetChild(2));
        // Only the last picked slot counts when confirming.
        Click(saves.group.GetChild(0));
        Click(saves.yes);
        Assert.Equal("C", PlayerDatas.cur.name);

        Click(select.saveButton);
        // "no" closes the window and leaves the current player as it was.
        Click(saves.no);
        Assert.False(saves.gameObject.activeSelf);
        Click(select.saveButton);
        Click(saves.creatBtn);
        Assert.True(saves.nameWindow.activeSelf);
    }

    [Fact]
    public void RenameAndDelete()
    {
        // With C current, the slots read C, B, A.
        OpenSlots(2, "A", "B", "C");

        // Slot 2 shows A (swapped with the current C); a taken name opens the notice.
        Click(saves.group.GetChild(2));
        Click(saves.reset);
        Assert.Equal("A", saves.input.text);
        saves.input.text = "B";
        Click(saves.window2Btn);
        Assert.True(saves.nameWindow3.activeSelf);
        saves.input.text = "Ann";
        Click(saves.window2Btn);
        // Renaming changes the player in place: A at list index 0 becomes Ann, and the list order
        // stays the same.
        Assert.Equal(new[] { "C", "B", "Ann" }, Slots());
        Assert.Equal("Ann", PlayerDatas.Instanse.players[0].name);
        Assert.False(saves.nameWindow2.activeSelf);

        // Deleting B selects the next player.
        Click(saves.group.GetChild(1));
        Click(saves.delete);
        // Deleting B at list index 1 leaves Ann and C, and the current player becomes the one now
        // at that index.
        Assert.Equal(new[] { "Ann", "C" }, PlayerDatas.Instanse.players.ConvertAll(p => p.name));
        Assert.Equal("C", PlayerDatas.cur.name);
        Assert.Equal(new[] { "C", "Ann" }, Slots());
        // The slot that is no longer needed is hidden, not destroyed.
        Assert.False(saves.group.GetChild(2).gameObject.activeSelf);

        // Deleting the last in the list selects the first; deleting the only one asks for a name.
        Click(saves.group.GetChild(0));
        Click(saves.delete);
        // C was last in the list, so the current player wraps to the first, Ann.
        Assert.Equal("Ann", PlayerDatas.cur.name);
        Click(saves.delete);
        Assert.Empty(PlayerDatas.Instanse.players);
        // Deleting the only player empties the list and opens the name window with an empty field.
        Assert.True(saves.nameWindow.activeSelf);
        Assert.Equal("", saves.nameInput.text);
    }

    [Fact]
    public void SixPlayersHideTheCreateButtonUntilOneIsDeleted()
    {
        OpenSlots(0, "1", "2", "3", "4", "5", "6");
        // At six players the create button is hidden.
        Assert.False(saves.creatBtn.gameObject.activeSelf);
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Slots());
        Click(saves.delete);
        Click(saves.no);
        Click(select.saveButton);
        // After one deletion, reopening the slots shows the create button again.
        Assert.True(saves.creatBtn.gameObject.activeSelf);
    }
}
