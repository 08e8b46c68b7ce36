/*
 * Plays the game through the example host as a player would. Each test boots afresh, presses
 * buttons by method name through Host.Run, then reads visibility, image colours and sprites, saved
 * keys, played clip names and opened URLs. Button sequences are string arrays, a puzzle step each,
 * joined into longer runs such as ToBoard. Boot clears the objects and the sound and URL logs but
 * not PlayerPrefs' static dictionary, so saved values carry from one Boot to the next; the
 * Continue tests rely on that.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Colour is a record struct, so these compare field by field with exact float equality, and
    /// the game's tint must match to the last digit.
    /// </summary>
    static readonly Color Selected = new Color(1f, 1f, 0f, 0.47058824f), White = new Color(1f, 1f, 1f, 1f);

    // The walkthrough of shared/JOBS.md, a piece each.
    static readonly string[] Postcard = { "PushButton_hon", "PushButton_blueBook", "PushButton_kakudai_hagaki" };
    /// <summary>
    /// Lines expands each tuple into repeats after the first press: this is PushButton_orengeBox,
    /// then PushButtonLamp1 three times, Lamp2 three, Lamp3 four and Lamp4 once, twelve lines in
    /// all.
    /// </summary>
    static readonly string[] OrangeBox = Lines("PushButton_orengeBox", ("PushButtonLamp1", 3), ("PushButtonLamp2", 3), ("PushButtonLamp3", 4), ("PushButtonLamp4", 1));
    static readonly string[] Fan = { "PushButton_uchiwa", "PushButton_kakudai_uchiwa" };
    /// <summary>
    /// One box press, then five presses of PushButtonABC1 and two of PushButtonABC2, eight lines.
    /// </summary>
    static readonly string[] YellowBox = Lines("PushButton_kiiroBox", ("PushButtonABC1", 5), ("PushButtonABC2", 2));
    static readonly string[] ClockPoster = { "PushButton_clock", "PushButton_Kakudai_clock", "PushButton_harigami", "PushButton_Kakudai_harigami" };
    /// <summary>
    /// PushbuttonBnum2 and Bnum3 are never pressed, so those dials keep whatever they start at.
    /// </summary>
    static readonly string[] BlackBox = Lines("PushButton_blackBox", ("PushbuttonBnum1", 1), ("PushbuttonBnum4", 6));
    static readonly string[] Frames = { "PushButton_hatoGaku", "PushButton_Kakudai_hatoGaku", "PushButtonHart", "PushButtonK_Hart", "PushButton_chouGaku", "PushButton_Kakudai_chouGaku" };
    /// <summary>
    /// Each piece is selected and then its own hole is pressed, before the two dial runs, fifteen
    /// lines in all.
    /// </summary>
    static readonly string[] RedBox = Lines("PushButton_redBox", ("Push_Item_hatobuhin1", 1), ("PushButton_ana_hato", 1), ("Push_Item_hartbuhin2", 1), ("PushButton_ana_hart", 1),
        ("Push_Item_choubuhin3", 1), ("PushButton_ana_chou", 1), ("PushbuttonRnum1", 1), ("PushbuttonRnum2", 2));
    static readonly string[] Dig = { "Push_Item_scop5", "PushButton_syokubutuhati", "PushButton_kakudai_nomal_syokubutu" };
    static readonly string[] MedicineBox = { "Push_Item_blackKey6", "PushButton_greyBox", "PushButton_Kakudai_greyBox" };
    static readonly string[] Cardboard = { "Push_Item_cutter7", "PushButton_danbo", "PushButton_Kakudai_danbo" };
    static readonly string[] Shelf = { "PushButton_baru_point", "PushButton_kakudai_baru_hondana", "PushButton_kakudai_baru" };
    static readonly string[] Board = { "Push_Item_baru8", "PushButton_ita_baru" };
    static readonly string[] Towel = { "PushButton_chairt", "PushButton_Kakudai_taoru", "Push_Item_taoru4", "PushButton_manGaku", "PushButton_Kakudai_manGaku" };
    /// <summary>
    /// The switch view's button is pressed twice: LightSwitchDarkens... shows the first press
    /// darkening the room and the second lighting it.
    /// </summary>
    static readonly string[] Digits = { "PushButton_sw", "PushButton_kakudai_little_sw", "PushButton_kakudai_little_sw", "PushButton_kakudai_kabegami" };
    static readonly string[] WallBox = Lines("PushButton_kabeBox", ("PushbuttonKnum1", 7), ("PushbuttonKnum2", 4), ("PushbuttonKnum3", 3));
    /// <summary>
    /// Boxes are the first six steps, and ToBoard continues them up to the board. After ToBoard,
    /// ToolsOpenTheirSpots expects ITA_CLEAR saved and the wall box shown.
    /// </summary>
    static readonly string[][] Boxes = { Postcard, OrangeBox, Fan, YellowBox, ClockPoster, BlackBox };
    static readonly string[][] ToBoard = Boxes.Concat(new[] { Frames, RedBox, Dig, MedicineBox, Cardboard, Shelf, Board }).ToArray();

    /// <summary>
    /// The first line always leads, even with no tuples, and a tuple whose count is zero adds
    /// nothing.
    /// </summary>
    static string[] Lines(string first, params (string line, int times)[] presses) =>
        presses.SelectMany(p => Enumerable.Repeat(p.line, p.times)).Prepend(first).ToArray();

    /// <summary>
    /// Run advances the clock one second after the press, so by its return the game scene is built
    /// and its scripts have had Awake and Start.
    /// </summary>
    static void NewGame()
    {
        Host.Boot();
        Host.Run("PushButton_start");
    }

    /// <summary>
    /// The same as NewGame, except that TitleManager's static flag is set to 1 before the load; the
    /// saved keys left by earlier games are still in PlayerPrefs.
    /// </summary>
    static void Continue()
    {
        Host.Boot();
        Host.Run("PushButton_continue");
    }

    /// <summary>
    /// Lines run in the order given, pieces flattened end to end. Only a name that matches no
    /// script's public method yields an "error" change; a press the game refuses still passes here.
    /// </summary>
    static void Play(params string[][] pieces)
    {
        foreach (string line in pieces.SelectMany(p => p))
            Assert.DoesNotContain(Host.Run(line), change => change.StartsWith("error"));
    }

    /// <summary>
    /// First throws when no live object has the name. Destroyed objects leave Engine.Objects, so
    /// the previous scene's objects are never matched.
    /// </summary>
    static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    static bool Shown(string name) => Find(name).activeSelf;

    /// <summary>
    /// Needs an Image on the object: GetComponent returns null otherwise and reading color throws.
    /// </summary>
    static Color ColourOf(string name) => Find(name).GetComponent<Image>().color;

    /// <summary>
    /// The default of -1 tells a key never written, or wiped by DeleteAll, apart from a stored 0.
    /// </summary>
    static int Saved(string key) => PlayerPrefs.GetInt(key, -1);

    [Fact]
    public void NewGameResetsTheSavedProgress()
    {
        NewGame();
        Play(Postcard, OrangeBox);
        // A second start over the first game's saves: the test expects 0 stored for each key
        // rather than a missing key.
        NewGame();
        Assert.Equal(0, Saved("O_BOX_CLEAR"));
        Assert.Equal(0, Saved("HAGAKI_LOOK"));
        Assert.Equal(0, GameManager.O_box_Clear);
        Assert.False(Shown("Button_Icon_1_hato"));
    }

    [Fact]
    public void ContinueReadsTheFlagsBackAndPutsTheHeldItemsBack()
    {
        NewGame();
        Play(Postcard, OrangeBox, Fan, YellowBox);
        Continue();
        Assert.Equal(1, GameManager.O_box_Clear);
        Assert.Equal(1, GameManager.sea_look);
        Assert.True(Shown("Button_Icon_1_hato"));
        Assert.True(Shown("Button_Icon_2_hart"));
        Assert.False(Shown("Button_Icon_3_chou"));
    }

    [Fact]
    public void ContinuedGameKeepsTheSeenDigitsTheWallBoxAndTheOpenDoor()
    {
        NewGame();
        // Continue comes mid-game after the digits are seen, and the wall box is then solved in
        // the continued game. The second Continue checks that the opened door came back.
        Play(ToBoard);
        Play(Towel, Digits);
        Assert.Equal(1, Saved("SW_SUUJI_CLEAR"));
        Continue();
        Assert.True(Shown("Button_kabeBox"));
        Play(WallBox);
        Assert.True(Shown("Button_Icon_9_goldKey"));
        Play(new[] { "Push_Item_GoldKey9", "PushButton_door" });
        Continue();
        Assert.True(Shown("Button_door_open"));
    }

    [Fact]
    public void TurningStepsThroughTheFourWallsAndWraps()
    {
        NewGame();
        // Each right turn moves panelWalls 1000 further left, and the fourth wraps back to 0. A
        // left turn from 0 wraps the other way to -3000.
        foreach (float x in new[] { -1000f, -2000f, -3000f, 0f })
        {
            Host.Run("PushButtonRight");
            Assert.Equal(new Vector3(x, 0f, 0f), Find("panelWalls").transform.localPosition);
        }
        Host.Run("PushButtonLeft");
        Assert.Equal(new Vector3(-3000f, 0f, 0f), Find("panelWalls").transform.localPosition);
    }

    [Fact]
    public void CluesOpenAndCloseAndSaveTheirLookOnlyWithTheLightOn()
    {
        NewGame();
        // With the light switched on, the clock must neither open its view nor save TOKEI_LOOK.
        Play(new[] { "PushButton_sw", "PushButton_kakudai_little_sw" });
        Host.Run("PushButton_clock");
        Assert.False(Shown("Button_kakudai_clock"));
        Assert.Equal(0, Saved("TOKEI_LOOK"));
        // The second switch press lights the room again, so the clues below are tried with the
        // light on.
        Play(new[] { "PushButton_kakudai_little_sw", "PushButton_kakudai_kabegami" });

        // Each tuple holds an open button, its close button, the view object and the saved key.
        // Opening must show the view, hide the right arrow and save 1. Closing must hide the view
        // and bring the left arrow back.
        foreach (var (open, close, view, key) in new[] {
            ("PushButton_clock", "PushButton_Kakudai_clock", "Button_kakudai_clock", "TOKEI_LOOK"),
            ("PushButton_harigami", "PushButton_Kakudai_harigami", "Button_kakudai_harigami", "HARIGAMI_LOOK"),
            ("PushButton_uchiwa", "PushButton_kakudai_uchiwa", "Button_kakudai_uchiwa", "SEA_LOOK"),
            ("PushButton_hatoGaku", "PushButton_Kakudai_hatoGaku", "Button_kakudai_hatoGaku", "HATO_LOOK"),
            ("PushButtonHart", "PushButtonK_Hart", "ButtonK_Hart", "HART_LOOK"),
            ("PushButton_chouGaku", "PushButton_Kakudai_chouGaku", "Button_kakudai_chouGaku", "CHOU_LOOK") })
        {
            Host.Run(open);
            Assert.True(Shown(view));
            Assert.False(Shown("ButtonRight"));
            Assert.Equal(1, Saved(key));
            Host.Run(close);
            Assert.False(Shown(view));
            Assert.True(Shown("ButtonLeft"));
        }

        // The postcard, checked last, must save its look and leave the right arrow shown.
        Play(Postcard);
        Assert.Equal(1, Saved("HAGAKI_LOOK"));
        Assert.True(Shown("ButtonRight"));
    }

    [Fact]
    public void PiecesExcludeEachOtherAndTheTowelWhileToolsClearOnlyTheTowel()
    {
        NewGame();
        // Traced: hato selected, then hart unselects hato, then the towel unselects hart. Scoop
        // and cutter are both selected together, clearing the towel. The towel then clears both
        // tools, and a second towel press unselects the towel itself.
        Host.Run("Push_Item_hatobuhin1");
        Assert.Equal(Selected, ColourOf("Button_Icon_1_hato"));
        Host.Run("Push_Item_hartbuhin2");
        Assert.Equal(White, ColourOf("Button_Icon_1_hato"));
        Assert.Equal(Selected, ColourOf("Button_Icon_2_hart"));
        Host.Run("Push_Item_taoru4");
        Assert.Equal(White, ColourOf("Button_Icon_2_hart"));
        Assert.Equal(Selected, ColourOf("Button_Icon_4_taoru"));
        Host.Run("Push_Item_scop5");
        Host.Run("Push_Item_cutter7");
        Assert.Equal(White, ColourOf("Button_Icon_4_taoru"));
        Assert.Equal(Selected, ColourOf("Button_Icon_5_scop"));
        Assert.Equal(Selected, ColourOf("Button_Icon_7_cutter"));
        Host.Run("Push_Item_taoru4");
        Assert.Equal(White, ColourOf("Button_Icon_5_scop"));
        Assert.Equal(White, ColourOf("Button_Icon_7_cutter"));
        Host.Run("Push_Item_taoru4");
        Assert.Equal(White, ColourOf("Button_Icon_4_taoru"));
    }

    [Fact]
    public void OrangeBoxOpensToBlueBlueGreenRedAfterThePostcard()
    {
        NewGame();
        Play(Postcard, OrangeBox);
        // Sprite names come from Host.Add, which names each array sprite after its field and
        // index, so this checks lamp index 2 against the fifth picture.
        Assert.Equal("buttonPicture[4]", Find("buttonLamp[2]").GetComponent<Image>().sprite.name);
        Assert.False(Shown("Button_kakudai_orangeBox"));
        Assert.True(Shown("Button_kakudai_orangeBox_hato"));
        Assert.True(Shown("Button_Icon_1_hato"));
        Assert.Equal(1, Saved("O_BOX_CLEAR"));
        // Boot emptied AudioSource.Played, so the list holds only this game's clips, in play
        // order.
        Assert.Equal(new[] { "hako_open", "hakken" }, AudioSource.Played);
    }

    [Fact]
    public void YellowBoxOpensToSeaAfterTheFan()
    {
        NewGame();
        Play(Fan, YellowBox);
        Assert.True(Shown("Button_kakudai_kiiroBox_hart"));
        Assert.True(Shown("Button_Icon_2_hart"));
        Assert.Equal(1, Saved("Y_BOX_CLEAR"));
    }

    [Fact]
    public void BlackBoxOpensTo2230AfterTheClockAndThePoster()
    {
        NewGame();
        Play(ClockPoster, BlackBox);
        Assert.True(Shown("Button_kakudai_blackBox_chou"));
        Assert.True(Shown("Button_Icon_3_chou"));
        Assert.Equal(1, Saved("B_BOX_CLEAR"));
    }

    [Fact]
    public void RedBoxTakesEachPieceInItsOwnHoleThenOpensTo120()
    {
        NewGame();
        Play(Boxes);
        // The hart piece is tried in the hato hole: the hole must stay in place and the piece must
        // stay held.
        Play(Frames, new[] { "PushButton_redBox", "Push_Item_hartbuhin2", "PushButton_ana_hato" });
        Assert.True(Shown("Button_ana_hato"));
        Assert.True(Shown("Button_Icon_2_hart"));
        Host.Run("Push_Item_hartbuhin2");

        Play(RedBox);
        Assert.Equal(1, Saved("ANA_HATO_CLEAR"));
        Assert.False(Shown("Button_Icon_1_hato"));
        Assert.True(Shown("Button_kakudai_scop"));
        Assert.True(Shown("Button_Icon_5_scop"));
        Assert.Equal(1, Saved("R_BOX_CLEAR"));
    }

    [Fact]
    public void EachLockRefusesItsRightCodeBeforeItsClue()
    {
        NewGame();
        // Every code is entered before its clue is seen, and none may give its item.
        Play(OrangeBox, YellowBox, new[] { "PushButton_clock" }, BlackBox, Towel, WallBox);
        Assert.False(Shown("Button_Icon_1_hato"));
        Assert.False(Shown("Button_Icon_2_hart"));
        Assert.False(Shown("Button_Icon_3_chou"));
        Assert.False(Shown("Button_Icon_9_goldKey"));
        // Six presses of the first lamp are expected to bring its sprite back to buttonPicture[0].
        Play(Lines("PushButton_orengeBox", ("PushButtonLamp1", 6)));
        Assert.Equal("buttonPicture[0]", Find("buttonLamp[0]").GetComponent<Image>().sprite.name);

        // The pieces go in without the frames having been seen, and the red box must stay shut.
        Play(Boxes);
        Play(RedBox);
        Assert.True(Shown("Image_ana_chou_in"));
        Assert.False(Shown("Button_Icon_5_scop"));
        Assert.Equal(0, Saved("R_BOX_CLEAR"));
    }

    [Fact]
    public void ToolsOpenTheirSpotsOneAfterAnother()
    {
        NewGame();
        Play(Boxes);
        Play(Frames, RedBox, Dig);
        Assert.False(Shown("Button_Icon_5_scop"));
        Assert.True(Shown("Button_Icon_6_blackKey"));
        Play(MedicineBox);
        Assert.False(Shown("Button_Icon_6_blackKey"));
        Assert.True(Shown("Button_Icon_7_cutter"));
        Play(Cardboard);
        Assert.False(Shown("Button_Icon_7_cutter"));
        Assert.True(Shown("Button_kakudai_memo"));
        Play(Shelf);
        Assert.True(Shown("Button_Icon_8_baru"));
        Play(Board);
        Assert.False(Shown("Button_Icon_8_baru"));
        Assert.True(Shown("Button_kabeBox"));
        Assert.Equal(1, Saved("ITA_CLEAR"));
    }

    [Fact]
    public void EachSpotThatNeedsAToolRefusesWithoutIt()
    {
        NewGame();
        // Every tool spot is pressed with no tool held. Exactly these four clips may play, and no
        // view or reward may appear.
        Play(new[] { "PushButton_syokubutuhati", "PushButton_kakudai_nomal_syokubutu", "PushButton_greyBox", "PushButton_Kakudai_greyBox",
            "PushButton_danbo", "PushButton_Kakudai_danbo", "PushButton_baru_point", "PushButton_ita_baru",
            "PushButton_manGaku", "PushButton_Kakudai_manGaku", "PushButton_door" });
        Assert.Equal(new[] { "gaku", "gaku", "gaku", "door" }, AudioSource.Played);
        foreach (string view in new[] { "Button_kakudai_nomal_syokubutu", "Button_kakudai_greyBox", "Button_kakudai_danbo", "Button_kakudai_man" })
            Assert.False(Shown(view));
        foreach (string gain in new[] { "Button_Icon_6_blackKey", "Button_Icon_7_cutter", "Button_kakudai_memo", "Button_kakudai_baru_hondana", "Button_kabeBox", "Button_manGakuClear", "Button_door_open" })
            Assert.False(Shown(gain));
        Assert.True(Shown("ButtonRight"));
    }

    [Fact]
    public void TheChairGivesTheTowelThatWipesTheManFrame()
    {
        NewGame();
        Host.Run("PushButton_chairt");
        Assert.True(Shown("Button_Icon_4_taoru"));
        Assert.Equal(1, Saved("TAORU_CLEAR"));
        // The chair was already pressed above, so the towel step starts at its second line.
        Play(Towel.Skip(1).ToArray());
        Assert.False(Shown("Button_Icon_4_taoru"));
        Assert.True(Shown("Button_manGakuClear"));
        Assert.Equal(1, Saved("MAN_CLEAR"));
        Assert.Equal("fuku", AudioSource.Played.Last());
    }

    [Fact]
    public void LightSwitchDarkensTheRoomAndShowsTheDigitsOnceTheBoardIsOff()
    {
        NewGame();
        Play(new[] { "PushButton_sw", "PushButton_kakudai_little_sw" });
        Assert.True(Shown("Image_gfilter"));
        Assert.False(Shown("Image_hikaruNum"));
        Host.Run("PushButton_kakudai_little_sw");
        Assert.False(Shown("Image_gfilter"));

        // After ToBoard, switching the light off must also show the digits, and switching it on
        // must hide both.
        Play(ToBoard);
        Host.Run("PushButton_kakudai_little_sw");
        Assert.True(Shown("Image_gfilter"));
        Assert.True(Shown("Image_hikaruNum"));
        Host.Run("PushButton_kakudai_little_sw");
        Assert.False(Shown("Image_gfilter"));
        Assert.False(Shown("Image_hikaruNum"));
    }

    [Fact]
    public void WalkthroughOpensTheDoorWithTheGoldKeyAndEndsOnTheClearScreen()
    {
        NewGame();
        Play(ToBoard);
        // Once the board is off, the hint the ad opens is expected to be hint 14.
        Play(new[] { "AdMobReward.showRewardBasedVideo" });
        Assert.True(Shown("image_hint14"));
        Play(new[] { "DataManager.Close_hint14" }, Towel, Digits, WallBox);
        Assert.True(Shown("Button_kakudai_kabehako_key"));
        Assert.False(Shown("buttonKnum1"));

        Host.Run("PushButton_door");
        Assert.Equal("door", AudioSource.Played.Last());
        Assert.False(Shown("Button_door_open"));
        Play(new[] { "Push_Item_GoldKey9", "PushButton_door", "PushButton_door_open" });
        Assert.True(Shown("Button_door_open"));
        Assert.Equal("GameScene", Engine.Scene);
        // The door press's own second was not enough for the clear scene. "wait 1" plus Run's
        // following second brings the load due.
        Host.Run("wait 1");
        Assert.Equal("ClearGame", Engine.Scene);
        // -1 means the key is gone, not merely zeroed, once the clear screen has run.
        Assert.Equal(-1, Saved("DOOR_OPEN_CLEAR"));
    }

    [Fact]
    public void ClearScreenErasesTheSaveAndItsButtonOpensTheStudioPage()
    {
        NewGame();
        Play(Postcard);
        // Loads the clear scene directly. Advance(0f) builds it and runs Awake and Start without
        // moving the clock.
        SceneManager.LoadScene("ClearGame");
        Engine.Advance(0f);
        Assert.Equal(-1, Saved("HAGAKI_LOOK"));
        Host.Run("PushButtonC_Twitter_ad");
        Assert.Equal(new[] { "https://twitter.com/sample_studio_app" }, Application.OpenedUrls);
    }

    [Fact]
    public void HintButtonShowsTheAdWhoseRewardOpensAHintAndTheNextAdLoads()
    {
        NewGame();
        // Boot set the network reachable, so the stub ad loads whenever it is asked to.
        Host.Run("AdMobReward.showRewardBasedVideo");
        Assert.True(Shown("image_hint16"));
        Assert.True(Shown("Buttton_hint16_Close"));
        Host.Run("DataManager.Close_hint16");
        Assert.False(Shown("image_hint16"));
        Assert.False(Shown("Buttton_hint16_Close"));
        Host.Run("AdMobReward.showRewardBasedVideo");
        Assert.True(Shown("image_hint16"));
    }

    [Fact]
    public void HintFitsTheProgressInTheBranchOrder()
    {
        NewGame();
        // The hints are checked cumulatively: each step is played on top of the earlier ones, and
        // the next hint must then match the new progress.
        foreach (var (piece, hint) in new[] { (Postcard.Concat(OrangeBox), "02"), (Fan.Concat(YellowBox), "15"), (ClockPoster.Take(2), "04"),
            (ClockPoster.Skip(2), "18"), (BlackBox, "03"), (Frames.Concat(RedBox), "06"), (Dig, "07") })
        {
            Play(piece.ToArray(), new[] { "AdMobReward.showRewardBasedVideo" });
            Assert.True(Shown("image_hint" + hint));
            Host.Run("DataManager.Close_hint" + hint);
        }
    }

    [Fact]
    public void AdThatFailedOfflineLoadsAtTheNextPollOnceOnline()
    {
        Host.Boot();
        // Offline, the first show opens nothing. Going online after thirty seconds is not enough
        // for the next show, and only the following thirty-second wait lets the ad load.
        Play(new[] { "network off", "PushButton_start", "AdMobReward.showRewardBasedVideo", "wait 30", "network on", "AdMobReward.showRewardBasedVideo" });
        Assert.False(Shown("image_hint16"));
        Play(new[] { "wait 30", "AdMobReward.showRewardBasedVideo" });
        Assert.True(Shown("image_hint16"));
    }
}
