/*
 * Runs a one-room puzzle scene in Unity. The four walls sit on one wide panel that slides
 * sideways, and clicking an object opens a close-up overlay. There are five code locks whose
 * buttons cycle through sprites, and an item bar whose icons are selected and then used on
 * targets. Public methods are wired as UI button handlers: each opener shows an overlay and hides
 * the left/right arrows, and its close handler hides the overlay and brings the arrows back.
 * Progress is kept in public static int flags holding SENTAKU_NO or SENTAKU_YES, and each flag is
 * written to PlayerPrefs under a fixed key the moment it becomes SENTAKU_YES. Start either wipes
 * those keys or reads them back and calls haiti_load to rebuild the scene, and a solved lock calls
 * its *_clear method by name through Invoke 0.2 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{

    /// <summary>
    /// Holds the walls side by side; DisplayWall sets its local x to 0, -1000, -2000 or -3000 to
    /// pick the wall for wallNo.
    /// </summary>
    public GameObject panelWalls;

    /// <summary>
    /// Wall-turning arrows. Idou_hyouji_off hides them while an overlay is open and Idou_hyouji_on
    /// restores them, so a handler that closes an overlay without calling Idou_hyouji_on leaves
    /// them hidden until another handler does.
    /// </summary>
    public GameObject ButtonRight;
    public GameObject ButtonLeft;
    /// <summary>
    /// Shown by PushButtonHart and hidden by PushButtonK_Hart; opening it records hart_look, which
    /// the red box lock requires.
    /// </summary>
    public GameObject ButtonK_Hart;
    public GameObject ButtonHart;

    /// <summary>
    /// Clickable scene objects. Each has a PushButton_* handler that opens its close-up, and most
    /// handlers do nothing while sw_on is SENTAKU_NO.
    /// </summary>
    public GameObject Button_orangeBox;
    public GameObject Button_yellowBox;
    public GameObject Button_syokubutuGaku;
    public GameObject Button_manGaku;
    public GameObject Button_hatoGaku;
    public GameObject Button_chouGaku;
    public GameObject Button_hon;
    public GameObject Button_syokubutu;
    public GameObject Button_danbo;
    public GameObject Button_greyBox; 
    public GameObject Button_redBox;
    public GameObject Button_blackBox;
    public GameObject Button_harigami;
    public GameObject Button_clock;      
    public GameObject Button_ita;     
    public GameObject Button_chairt;
    public GameObject Button_door;
    
    /// <summary>
    /// Close-up overlays. The kara variants are shown instead of a lock view once that lock's clear
    /// flag is SENTAKU_YES, and the ones switched on by a *_clear method show what the solved lock
    /// held.
    /// </summary>
    public GameObject Button_Kakudai_syokubutuGaku;   
    public GameObject Button_kakudai_man;
    public GameObject Button_kakudai_hatoGaku;
    public GameObject Button_kakudai_harigami;
    public GameObject Button_kakudai_syokubutuhati; 
    public GameObject Button_kakudai_greyBox;
    public GameObject Button_kakudai_redBox;
    public GameObject Button_kakudai_blackBox;
    public GameObject Button_kakudai_danbo;
    public GameObject Button_kakudai_chouGaku;
    public GameObject Button_kakudai_clock;
    public GameObject Button_kakudai_taoru;
    public GameObject Button_sw;
    public GameObject Button_kakudai_kabegami;
    public GameObject Button_kakudai_little_sw;
    public GameObject Button_kakudai_kiiroBox;
    public GameObject Button_kakudai_kara_kiiroBox;
    public GameObject Button_kakudai_kiiroBox_hart;
    /// <summary>
    /// Shown in place of Button_chairt once taoru_Clear is set, both live and in haiti_load.
    /// </summary>
    public GameObject Image_Chair;
    public GameObject Button_kakudai_orangeBox;
    public GameObject Button_kakudai_orangeBox_hato;
    public GameObject Button_kakudai_kara_orangeBox;

    public GameObject Button_Icon_1_hato;
    public GameObject Button_Icon_2_hart;
    public GameObject Button_Icon_4_taoru;
    /// <summary>
    /// Active exactly while sw_on is SENTAKU_NO, toggled by PushButton_kakudai_little_sw.
    /// </summary>
    public GameObject Image_gfilter;
    /// <summary>
    /// Shown once the door is opened with the gold key; clicking it schedules the ClearGame scene
    /// load.
    /// </summary>
    public GameObject Button_door_open;

    /// <summary>
    /// Bookshelf view: PushButton_hon shows both objects, and PushButton_blueBook swaps them for
    /// the hagaki close-up.
    /// </summary>
    public GameObject Button_hon_back;
    public GameObject Button_book;
    public GameObject Button_kakudai_hagaki;

    public GameObject Button_blueBook;
    public GameObject Button_kakudai_manGakuClear;
    public GameObject Button_manGakuClear;

    public GameObject Button_uchiwa;
    public GameObject Button_kakudai_uchiwa;

    public GameObject Button_kakudai_blackBox_chou;
    public GameObject Button_Icon_3_chou;
    public GameObject Button_kakudai_kara_blackBox;

    /// <summary>
    /// Shown and hidden together with the red box close-up by PushButton_redBox,
    /// PushButton_Kakudai_redBox and R_clear.
    /// </summary>
    public GameObject Button_Rnum1;
    public GameObject Button_Rnum2;
    public GameObject Button_Rnum3;
    public GameObject Button_kakudai_scop;
    public GameObject Button_Icon_5_scop;
    public GameObject Button_kakudai_kara_redBox;
    /// <summary>
    /// Red box sockets. A Button_ana_* object accepts the matching selected item, after which the
    /// Image_ana_*_in object shows the socket filled; PushButton_redBox picks one of the two per
    /// socket from the ana_*_Clear flag.
    /// </summary>
    public GameObject Button_ana_hart;
    public GameObject Button_ana_chou;
    public GameObject Button_ana_hato;
    public GameObject Image_ana_hart_in;
    public GameObject Image_ana_chou_in;
    public GameObject Image_ana_hato_in;

    public GameObject Button_kakudai_nomal_syokubutu;
    public GameObject Button_Icon_6_blackKey;

    public GameObject Button_kakudai_cutter_ingrey;
    public GameObject Button_Icon_7_cutter;

    public GameObject Button_kakudai_memo;
    public GameObject Button_kara_greyBox;

    public GameObject Button_baru_point;
    public GameObject Button_kakudai_baru_hondana;
    public GameObject Button_kakudai_baru;
    public GameObject Button_Icon_8_baru;

    public GameObject Button_kabeBox;
    /// <summary>
    /// Shown while the switch is off, but only after ita_Clear; seeing it records sw_suuji_Clear,
    /// which the wall box lock needs.
    /// </summary>
    public GameObject Image_hikaruNum;
    public GameObject Button_kakudai_kabehako;
    public GameObject Button_kakudai_kabehako_key;
    public GameObject Button_Icon_9_goldKey;
    /// <summary>
    /// Shown and hidden with the wall box close-up by PushButton_kabeBox and
    /// PushButton_kakudai_kabehako.
    /// </summary>
    public GameObject buttonKnum1;
    public GameObject buttonKnum2;
    public GameObject buttonKnum3;
    public GameObject Button_kakudai_kara_kabehako;

    /// <summary>
    /// Current wall, always 1 to 4 (WALL_FRONT to WALL_LEFT). The arrow handlers wrap it at both
    /// ends before calling DisplayWall.
    /// </summary>
    private int wallNo;

    //壁の定数
    public const int WALL_FRONT = 1;
    public const int WALL_RIGHT = 2;
    public const int WALL_BACK = 3;
    public const int WALL_LEFT = 4;

    //選択肢の定数
    public const int SENTAKU_NO = 0;
    public const int SENTAKU_YES = 1;
    public const int SENTAKU_DAI = 2;

    /// <summary>
    /// Puzzle progress flags. Being static, they belong to the class, not to one instance, and keep
    /// their values across scene loads, so Start resets each one before optionally loading it.
    /// Every place that sets one to SENTAKU_YES also calls PlayerPrefs.SetInt and Save under an
    /// upper-case key, and those key strings must match the ones used in Start.
    /// </summary>
    public static int hagaki_look;
    public static int sea_look;
    public static int man_Clear;
    public static int ana_hart_Clear;
    public static int ana_chou_Clear;
    public static int ana_hato_Clear;
    public static int memo_look;
    public static int ita_Clear;
    public static int ita_numClear;
    public static int tokei_look;
    public static int harigami_look;
    public static int hato_look;
    public static int hart_look;
    public static int chou_look;
    public static int B_box_Clear;
    public static int R_box_Clear;
    public static int Y_box_Clear;
    public static int O_box_Clear;
    public static int G_box_Clear;
    public static int door_open_Clear;
    public static int taoru_Clear;
    public static int baru_Clear;
    public static int syokubutu_clear;
    public static int sw_suuji_Clear;

    /// <summary>
    /// Starts SENTAKU_YES and is flipped by PushButton_kakudai_little_sw. It is never saved, so a
    /// continued game always begins with it on.
    /// </summary>
    private int sw_on;
    private int Item_hato1_on;
    private int Item_hart2_on;
    private int Item_chou3_on;
    private int Item_taoru4_on;
    private int Item_scop5_on;
    private int Item_blackKey6_on;
    private int Item_cutter7_on;
    private int Item_baru8_on;
    private int Item_GoldKey9_on;

    //ライトボタン
    public GameObject[] buttonLamp = new GameObject[4];
    public Sprite[] buttonPicture = new Sprite[6];
    private int[] buttonColor = new int[4];  

    //色の定数
    public const int COLOR_BLACK = 0;
    public const int COLOR_RED = 1;
    public const int COLOR_kiiro = 2;
    public const int COLOR_blue = 3;
    public const int COLOR_GREEN = 4;
    public const int COLOR_PINK = 5;

    //ABC黄色ボタン
    public GameObject[] buttonABC = new GameObject[3];
    public Sprite[] buttonPicABC = new Sprite[8];
    private int[] button_ABC_int = new int[3];

    //ABCの定数
    public const int ABC_A = 0;
    public const int ABC_D = 1;
    public const int ABC_E = 2;
    public const int ABC_I = 3;
    public const int ABC_M = 4;
    public const int ABC_S = 5;
    public const int ABC_U = 6;
    public const int ABC_Y = 7;

    //黒のBOXボタン
    public GameObject[] buttonBnum = new GameObject[4];
    public Sprite[] buttonPicBnum = new Sprite[10];
    private int[] button_Bnum_int = new int[4];

    //Bの定数
    public const int blackBox_num0 = 0;
    public const int blackBox_num1 = 1;
    public const int blackBox_num2 = 2;
    public const int blackBox_num3 = 3;
    public const int blackBox_num4 = 4;
    public const int blackBox_num5 = 5;
    public const int blackBox_num6 = 6;
    public const int blackBox_num7 = 7;
    public const int blackBox_num8 = 8;
    public const int blackBox_num9 = 9;


    //レッドBOXボタン
    public GameObject[] buttonRnum = new GameObject[3];
    public Sprite[] buttonPicRnum = new Sprite[3];
    private int[] button_Rnum_int = new int[3];

    //Rの定数
    public const int redBox_num1 = 0;
    public const int redBox_num2 = 1;
    public const int redBox_num3 = 2;
    public const int redBox_hart_num1 = 0;
    public const int redBox_chou_num2 = 1;
    public const int redBox_hato_num3 = 2;

    //壁穴レッドBOXボタン
    public GameObject[] buttonKnum = new GameObject[3];
    public Sprite[] buttonPicKnum = new Sprite[10];
    private int[] button_Knum_int = new int[3];

    public const int kabehako_num0 = 0;
    public const int kabehako_num1 = 1;
    public const int kabehako_num2 = 2;
    public const int kabehako_num3 = 3;
    public const int kabehako_num4 = 4;
    public const int kabehako_num5 = 5;
    public const int kabehako_num6 = 6;
    public const int kabehako_num7 = 7;
    public const int kabehako_num8 = 8;
    public const int kabehako_num9 = 9;
    //SE
    private AudioSource hakken;
    private AudioSource gaku;
    private AudioSource cutter;
    private AudioSource door;
    private AudioSource dooropen;
    private AudioSource hako_open;
    private AudioSource ita_hagasu;
    private AudioSource suuji;
    private AudioSource tuchi;
    private AudioSource fuku;
    private AudioSource kansei;

    void Start()
    {
        // GetComponents returns the components in their order on the GameObject. At least ten are
        // required, or the indexing below throws before any state is set.
        AudioSource[] audioSources = GetComponents<AudioSource>();
        hakken = audioSources[0];
        gaku = audioSources[1];
        cutter = audioSources[2];
        door = audioSources[3];
        dooropen = audioSources[4];
        hako_open = audioSources[5];
        ita_hagasu = audioSources[6];
        suuji = audioSources[7];
        tuchi = audioSources[8];
        fuku = audioSources[9];

        wallNo = WALL_FRONT;

        // Every flag starts cleared, so a new game never inherits static values left from an
        // earlier load of this scene.
        sw_on = SENTAKU_YES;
        hagaki_look =  SENTAKU_NO;
        sea_look =   SENTAKU_NO;
        man_Clear = SENTAKU_NO;
        ana_hart_Clear = SENTAKU_NO;
        ana_chou_Clear = SENTAKU_NO;
        ana_hato_Clear = SENTAKU_NO;
        memo_look = SENTAKU_NO;
        ita_Clear = SENTAKU_NO;
        ita_numClear = SENTAKU_NO;
        tokei_look = SENTAKU_NO;
        harigami_look = SENTAKU_NO;
        hato_look =  SENTAKU_NO;
        hart_look =  SENTAKU_NO;
        chou_look =  SENTAKU_NO;
        B_box_Clear = SENTAKU_NO;
        R_box_Clear = SENTAKU_NO;
        Y_box_Clear = SENTAKU_NO;
        O_box_Clear = SENTAKU_NO;
        G_box_Clear = SENTAKU_NO;
        door_open_Clear = SENTAKU_NO;
        taoru_Clear = SENTAKU_NO;
        baru_Clear = SENTAKU_NO;
        syokubutu_clear = SENTAKU_NO;
        sw_suuji_Clear = SENTAKU_NO;




        hagaki_look =  SENTAKU_NO;
        // Starting lock values. Each lock is reset again by its syoki_* method whenever its
        // close-up opens, so these values only matter before that first opening.
        buttonColor[ COLOR_BLACK ] = COLOR_BLACK;
        buttonColor[ COLOR_RED   ] = COLOR_BLACK;
        buttonColor[ COLOR_kiiro ] = COLOR_BLACK ;
        buttonColor[ COLOR_blue  ] = COLOR_BLACK;           
        
        Item_hato1_on = SENTAKU_NO;
        Item_hart2_on = SENTAKU_NO;
        Item_chou3_on = SENTAKU_NO;   
        Item_taoru4_on = SENTAKU_NO;
        Item_scop5_on = SENTAKU_NO;
        Item_blackKey6_on = SENTAKU_NO;
        Item_cutter7_on = SENTAKU_NO;
        Item_baru8_on = SENTAKU_NO;


        button_ABC_int[ ABC_A  ] = ABC_A;
        button_ABC_int[ ABC_D ] = ABC_A;       
        button_ABC_int[ ABC_E ] = ABC_A;

        // Black box digits start at 1, 2, 3, 4 rather than all zero; syoki_bnum_button uses the
        // same start.
        button_Bnum_int[blackBox_num0] = blackBox_num1;        
        button_Bnum_int[blackBox_num1] = blackBox_num2;        
        button_Bnum_int[blackBox_num2] = blackBox_num3;    
        button_Bnum_int[blackBox_num3] = blackBox_num4;

        
        button_Rnum_int[redBox_num1] = redBox_hart_num1;        
        button_Rnum_int[redBox_num2] = redBox_hart_num1;
        button_Rnum_int[redBox_num3] = redBox_hart_num1;       
        
        button_Knum_int[kabehako_num0] = kabehako_num0;        
        button_Knum_int[kabehako_num1] = kabehako_num0;
        button_Knum_int[kabehako_num2] = kabehako_num0;    

        // 0 wipes the saved progress and 1 restores it. Any other value does neither, leaving the
        // freshly cleared statics and the stored keys as they are.
        int con_flag = TitleManager.GetContinue_on();

        if ( con_flag == 0 )
        {
            // Overwrites every saved key with SENTAKU_NO, so a later continue cannot pick up flags
            // from an abandoned run.
            PlayerPrefs.SetInt("HAGAKI_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("SEA_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("MAN_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("ANA_HART_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("ANA_CHOU_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("ANA_HATO_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("MEMO_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("ITA_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("ITA_NUMCLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("TOKEI_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("HARIGAMI_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("HATO_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("HART_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("CHOU_LOOK", SENTAKU_NO);
            PlayerPrefs.SetInt("B_BOX_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("R_BOX_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("Y_BOX_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("O_BOX_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("G_BOX_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("DOOR_OPEN_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("TAORU_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("BARU_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("SYOKUBUTU_CLEAR", SENTAKU_NO);
            PlayerPrefs.SetInt("SW_SUUJI_CLEAR", SENTAKU_NO);
            PlayerPrefs.Save();
        }
        if ( con_flag == 1 )
        {
            hagaki_look = PlayerPrefs.GetInt("HAGAKI_LOOK",SENTAKU_NO);
            sea_look = PlayerPrefs.GetInt("SEA_LOOK",SENTAKU_NO);
            man_Clear = PlayerPrefs.GetInt("MAN_CLEAR",SENTAKU_NO);
            ana_hart_Clear = PlayerPrefs.GetInt("ANA_HART_CLEAR",SENTAKU_NO);
            ana_chou_Clear = PlayerPrefs.GetInt("ANA_CHOU_CLEAR",SENTAKU_NO);
            ana_hato_Clear = PlayerPrefs.GetInt("ANA_HATO_CLEAR",SENTAKU_NO);
            memo_look = PlayerPrefs.GetInt("MEMO_LOOK",SENTAKU_NO);
            ita_Clear = PlayerPrefs.GetInt("ITA_CLEAR",SENTAKU_NO);
            ita_numClear = PlayerPrefs.GetInt("ITA_NUMCLEAR",SENTAKU_NO);
            tokei_look = PlayerPrefs.GetInt("TOKEI_LOOK",SENTAKU_NO);
            harigami_look = PlayerPrefs.GetInt("HARIGAMI_LOOK",SENTAKU_NO);
            hato_look = PlayerPrefs.GetInt("HATO_LOOK",SENTAKU_NO);
            hart_look = PlayerPrefs.GetInt("HART_LOOK",SENTAKU_NO);
            chou_look = PlayerPrefs.GetInt("CHOU_LOOK",SENTAKU_NO);
            B_box_Clear = PlayerPrefs.GetInt("B_BOX_CLEAR",SENTAKU_NO);
            R_box_Clear = PlayerPrefs.GetInt("R_BOX_CLEAR",SENTAKU_NO);
            Y_box_Clear = PlayerPrefs.GetInt("Y_BOX_CLEAR",SENTAKU_NO);
            O_box_Clear = PlayerPrefs.GetInt("O_BOX_CLEAR",SENTAKU_NO);
            G_box_Clear = PlayerPrefs.GetInt("G_BOX_CLEAR",SENTAKU_NO);
            door_open_Clear = PlayerPrefs.GetInt("DOOR_OPEN_CLEAR",SENTAKU_NO);
            taoru_Clear = PlayerPrefs.GetInt("TAORU_CLEAR",SENTAKU_NO);
            baru_Clear = PlayerPrefs.GetInt("BARU_CLEAR",SENTAKU_NO);
            syokubutu_clear = PlayerPrefs.GetInt("SYOKUBUTU_CLEAR",SENTAKU_NO);
            sw_suuji_Clear = PlayerPrefs.GetInt("SW_SUUJI_CLEAR",SENTAKU_NO);

            // Runs after every flag has been read, because its conditions compare pairs of flags.
            haiti_load();
        }

    }
    void Update()
    {

    }
   
    //ロード配置
    public void haiti_load()
    {
        // Rebuilds the scene from the loaded flags, touching only objects that differ from a new
        // game. An item icon is shown when the step that yields it is done and the step that
        // consumes it is not. For example, the gold key appears when ita_numClear is SENTAKU_YES
        // and door_open_Clear is still SENTAKU_NO.
        Debug.Log("ロードアイテム配置");
         if ( ita_numClear == SENTAKU_YES && door_open_Clear == SENTAKU_NO ) 
        { 
            Button_Icon_9_goldKey.SetActive( true );    
        }
        if ( door_open_Clear == SENTAKU_YES ) 
        { 
            Button_door_open.SetActive( true );
        }

        // taoru was taken from the chair but not yet used on the man frame, so the icon is back
        // and the chair shows as its plain image.
        if ( taoru_Clear == SENTAKU_YES && man_Clear == SENTAKU_NO ) 
        { 
            Button_Icon_4_taoru.SetActive( true );
            Button_chairt.SetActive(    false );
            Image_Chair.SetActive(      true );

        }
        // The man frame is done: it implies the chair was searched, so the chair swap is repeated
        // here in case the previous block was skipped.
        if ( man_Clear == SENTAKU_YES ) 
        {   
            Button_chairt.SetActive(               false ) ;
            Image_Chair.SetActive(                  true ) ;
            Button_manGaku.SetActive(              false ) ;
            Button_manGakuClear.SetActive(          true );
        }
        // baru is held from the shelf until it is used on the board.
        if ( baru_Clear == SENTAKU_YES && ita_Clear == SENTAKU_NO ) 
        { 
            Button_Icon_8_baru.SetActive( true );
        }
        // Once the board is removed, the wall box takes its place.
        if ( ita_Clear == SENTAKU_YES ) 
        { 
            Button_ita.SetActive(         false );  
            Button_kabeBox.SetActive(     true );
        }
        // The cutter comes from the grey box and is used up when the memo is revealed.
        if ( G_box_Clear == SENTAKU_YES && memo_look == SENTAKU_NO ) 
        { 
            Button_Icon_7_cutter.SetActive( true );
        }
        // The black key comes from the plant and is used up on the grey box.
        if ( syokubutu_clear == SENTAKU_YES && G_box_Clear == SENTAKU_NO ) 
        { 
            Button_Icon_6_blackKey.SetActive( true );
        }
        // scop comes from the red box and is used up on the plant.
        if ( R_box_Clear == SENTAKU_YES && syokubutu_clear == SENTAKU_NO ) 
        { 
            Button_Icon_5_scop.SetActive( true );
        }
        // hato, hart and chou come from the orange, yellow and black boxes and are used up in the
        // matching red box sockets.
        if ( O_box_Clear == SENTAKU_YES && ana_hato_Clear == SENTAKU_NO ) 
        { 
            Button_Icon_1_hato.SetActive( true );
        }
        if ( Y_box_Clear == SENTAKU_YES && ana_hart_Clear == SENTAKU_NO ) 
        { 
            Button_Icon_2_hart.SetActive( true );
        }
        if ( B_box_Clear == SENTAKU_YES && ana_chou_Clear == SENTAKU_NO )     
        { 
            Button_Icon_3_chou.SetActive( true );
        }
    }

   
   // レッドボックス Rの数字ボタン
    public void PushbuttonRnum1()
    {
        // Each wrapper passes the button's position to the shared handler.
        ChangeButtonRnum(redBox_num1);
    }
    public void PushbuttonRnum2()
    {
        ChangeButtonRnum(redBox_num2);
    }
    public void PushbuttonRnum3()
    {
        ChangeButtonRnum(redBox_num3);
    }


    /// <summary>
    /// Advances one red box button through 0, 1, 2 and back to 0, updates its sprite, then checks
    /// the code. The lock opens only after all three sockets are filled and hato_look, hart_look
    /// and chou_look are set. The buttons must then read 1, 2, 0 (redBox_chou_num2,
    /// redBox_hato_num3, redBox_hart_num1). From the reset state 0, 0, 0, that takes one press on
    /// the first button, two on the second, and none or three on the third.
    /// </summary>
    private void ChangeButtonRnum(int RNO)
    {   

        button_Rnum_int[RNO]++;
        if ( button_Rnum_int[RNO] > redBox_hato_num3 )
        {
            button_Rnum_int[RNO] = redBox_hart_num1 ;
        }
        buttonRnum[RNO].GetComponent<Image>().sprite = buttonPicRnum[ button_Rnum_int[RNO] ];
        if ( R_box_Clear == SENTAKU_NO && ana_hart_Clear ==  SENTAKU_YES && 
            ana_hato_Clear ==  SENTAKU_YES && ana_chou_Clear ==  SENTAKU_YES&&
            hato_look ==  SENTAKU_YES && hart_look ==  SENTAKU_YES && 
            chou_look == SENTAKU_YES && button_Rnum_int[redBox_num1] == redBox_chou_num2 &&
            button_Rnum_int[redBox_num2] == redBox_hato_num3 && 
            button_Rnum_int[redBox_num3] == redBox_hart_num1  )
        {
            // Invoke finds R_clear by its name string, so the string must be renamed along with
            // the method. The final sprite stays on screen for 0.2 s before the view closes.
            Invoke( "R_clear", 0.2f );        
        }

    }
    /// <summary>
    /// Closes the whole red box view, sockets included, then shows the scop close-up and adds the
    /// icon. The arrows stay hidden until PushButton_kakudai_scop.
    /// </summary>
    private void R_clear()
    {
        Button_kakudai_redBox.SetActive( false );
        Button_Rnum1.SetActive( false );
        Button_Rnum2.SetActive( false );
        Button_Rnum3.SetActive( false );
        Button_ana_hart.SetActive( false );
        Button_ana_hato.SetActive( false );
        Button_ana_chou.SetActive( false );
        Image_ana_hart_in.SetActive( false );
        Image_ana_hato_in.SetActive( false );
        Image_ana_chou_in.SetActive( false );
        Button_kakudai_scop.SetActive( true );
        Button_Icon_5_scop.SetActive( true );    
        R_box_Clear = SENTAKU_YES;
        PlayerPrefs.SetInt("R_BOX_CLEAR",SENTAKU_YES);
        PlayerPrefs.Save();
        hako_open.PlayOneShot( hako_open.clip );
        hakken.PlayOneShot( hakken.clip );
    }


    //黒BOX 数字ボタン
    public void PushbuttonBnum1()
    {
        ChangeButtonBnum(blackBox_num0);
    }
    public void PushbuttonBnum2()
    {
        ChangeButtonBnum(blackBox_num1);
    }
    public void PushbuttonBnum3()
    {
        ChangeButtonBnum(blackBox_num2);
    }
    public void PushbuttonBnum4()
    {
        ChangeButtonBnum(blackBox_num3);
    }

    /// <summary>
    /// Advances one digit 0 to 9 with wrap, then checks the code. The lock needs tokei_look and
    /// harigami_look, then the digits 2, 2, 3, 0. From the start 1, 2, 3, 4, that is one press,
    /// none, none, and six presses on the fourth (4 to 5, 6, 7, 8, 9, 0).
    /// </summary>
    private void ChangeButtonBnum(int buttonNo)
    {

        button_Bnum_int[buttonNo]++;
        if ( button_Bnum_int[buttonNo] > blackBox_num9 )
        {
            button_Bnum_int[buttonNo] = blackBox_num0 ;
        }

        buttonBnum[buttonNo].GetComponent<Image>().sprite = buttonPicBnum[ button_Bnum_int[buttonNo] ];

            if ( B_box_Clear == SENTAKU_NO && tokei_look ==  SENTAKU_YES && harigami_look ==  SENTAKU_YES)
            {
                if ( button_Bnum_int[blackBox_num0] == blackBox_num2 &&
                button_Bnum_int[blackBox_num1] == blackBox_num2 && 
                button_Bnum_int[blackBox_num2] == blackBox_num3 &&
                button_Bnum_int[blackBox_num3] == blackBox_num0  )
                {
                    Invoke( "B_clear", 0.2f );

                }
            }
    }

    /// <summary>
    /// Swaps the lock view for the chou close-up and adds the chou icon. The arrows come back
    /// through PushButton_kakudai_blackBox_chou.
    /// </summary>
    private void B_clear()
    {
            Button_kakudai_blackBox.SetActive( false );
            buttonBnum[blackBox_num0].SetActive( false );
            buttonBnum[blackBox_num1].SetActive( false );
            buttonBnum[blackBox_num2].SetActive( false );
            buttonBnum[blackBox_num3].SetActive( false );
            Button_kakudai_blackBox_chou.SetActive( true );
            Button_Icon_3_chou.SetActive( true );
            B_box_Clear = SENTAKU_YES;
            PlayerPrefs.SetInt("B_BOX_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            hako_open.PlayOneShot( hako_open.clip );
            hakken.PlayOneShot( hakken.clip );
    }



    //ライトボタン色選択
    public void PushButtonLamp1()
    {
        ChangeButtonColor( COLOR_BLACK );
    }
    public void PushButtonLamp2()
    {
        ChangeButtonColor( COLOR_RED );
    }
    public void PushButtonLamp3()
    {
        ChangeButtonColor( COLOR_kiiro );
    }
    public void PushButtonLamp4()
    {
        ChangeButtonColor( COLOR_blue );
    }

    /// <summary>
    /// Advances one lamp through the values 0 to 5 with wrap. buttonNo is a lamp position, so
    /// buttonColor[COLOR_RED] is the second lamp's colour. The lock needs hagaki_look, then blue,
    /// blue, GREEN, RED (3, 3, 4, 1). From the reset 0, 0, 0, 0, that is 3, 3, 4 and 1 presses.
    /// </summary>
    private void ChangeButtonColor(int buttonNo)
    {

        buttonColor[buttonNo]++;
        if ( buttonColor[buttonNo] > COLOR_PINK )
        {
            buttonColor[buttonNo] = COLOR_BLACK;
        }

        buttonLamp[buttonNo].GetComponent<Image>().sprite = buttonPicture[ buttonColor[buttonNo] ];

            if ( hagaki_look == SENTAKU_YES &&O_box_Clear == SENTAKU_NO)
            {
                if ( buttonColor[COLOR_BLACK] == COLOR_blue &&
                buttonColor[COLOR_RED] == COLOR_blue && 
                buttonColor[COLOR_kiiro] == COLOR_GREEN &&
                buttonColor[COLOR_blue] == COLOR_RED  )
                {
                    Invoke( "O_clear", 0.2f );

                }
            }
    }

    /// <summary>
    /// Swaps the lamp view for the hato close-up and adds the hato icon;
    /// PushButton_kakudai_orengeBox_hato restores the arrows.
    /// </summary>
    private void O_clear()
    {
            Button_kakudai_orangeBox.SetActive( false );
            buttonLamp[COLOR_BLACK].SetActive( false );
            buttonLamp[COLOR_RED].SetActive( false );
            buttonLamp[COLOR_kiiro].SetActive( false );
            buttonLamp[COLOR_blue].SetActive( false );
            Button_kakudai_orangeBox_hato.SetActive( true );
            Button_Icon_1_hato.SetActive( true );
            O_box_Clear = SENTAKU_YES;
            PlayerPrefs.SetInt("O_BOX_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            hako_open.PlayOneShot( hako_open.clip );
            hakken.PlayOneShot( hakken.clip );
    }

    //黄色ABCボタン
    public void PushButtonABC1()
    {
        ChangeButtonABC(ABC_A);
    }
    public void PushButtonABC2()
    {
        ChangeButtonABC(ABC_D);
    }
    public void PushButtonABC3()
    {
        ChangeButtonABC(ABC_E);
    }

    /// <summary>
    /// Advances one button through the values 0 to 7 with wrap. The lock needs sea_look, then
    /// ABC_S, ABC_E, ABC_A (5, 2, 0). From the reset 0, 0, 0, that is five presses, two, and none
    /// or eight.
    /// </summary>
    private void ChangeButtonABC(int buttonNo)
    {
        button_ABC_int[buttonNo]++;
        if ( button_ABC_int[buttonNo] > ABC_Y )
        {
            button_ABC_int[buttonNo] = ABC_A ;
        }

        buttonABC[buttonNo].GetComponent<Image>().sprite = buttonPicABC[ button_ABC_int[buttonNo] ];

            if ( sea_look ==  SENTAKU_YES &&  Y_box_Clear == SENTAKU_NO)
            {
                if ( button_ABC_int[ABC_A] == ABC_S &&
                    button_ABC_int[ABC_D] == ABC_E && 
                    button_ABC_int[ABC_E] == ABC_A 
                )
                {
                    Invoke( "Y_clear", 0.2f );
                }
            }

    }

    /// <summary>
    /// Swaps the button view for the hart close-up and adds the hart icon;
    /// PushButton_kakudai_kiiroBox_hart restores the arrows.
    /// </summary>
    private void Y_clear()
    {
            Button_kakudai_kiiroBox.SetActive( false );
            buttonABC[ABC_A].SetActive( false );
            buttonABC[ABC_D].SetActive( false );
            buttonABC[ABC_E].SetActive( false );
            Button_kakudai_kiiroBox_hart.SetActive( true );
            Button_Icon_2_hart.SetActive( true );
            Y_box_Clear = SENTAKU_YES;
            PlayerPrefs.SetInt("Y_BOX_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            hako_open.PlayOneShot( hako_open.clip );
            hakken.PlayOneShot( hakken.clip );
    }

    //レッドBOX壁の穴の数字ボタン
    public void PushbuttonKnum1()
    {
        ChangeButtonKnum(kabehako_num0);
    }
    public void PushbuttonKnum2()
    {
        ChangeButtonKnum(kabehako_num1);
    }
    public void PushbuttonKnum3()
    {
        ChangeButtonKnum(kabehako_num2);
    }

    /// <summary>
    /// Advances one digit 0 to 9 with wrap to 0, then checks the code. The lock needs man_Clear and
    /// sw_suuji_Clear, then the digits 7, 4, 3. From the reset 0, 0, 0, that is seven, four and
    /// three presses.
    /// </summary>
    private void ChangeButtonKnum(int buttonNo)
    {

        button_Knum_int[buttonNo]++;
        if ( button_Knum_int[buttonNo] > kabehako_num9 )
        {
            button_Knum_int[buttonNo] = 0 ;
        }

        buttonKnum[buttonNo].GetComponent<Image>().sprite = buttonPicKnum[ button_Knum_int[buttonNo] ];

            if ( man_Clear == SENTAKU_YES && sw_suuji_Clear ==  SENTAKU_YES) 
            {
                if ( button_Knum_int[kabehako_num0] == kabehako_num7 && button_Knum_int[kabehako_num1] == kabehako_num4 && button_Knum_int[kabehako_num2] == kabehako_num3 )
                {
                    Invoke( "Kabe_clear", 0.2f );
                }
            }
    }


    /// <summary>
    /// Recorded under ita_numClear and its ITA_NUMCLEAR key, which is the flag PushButton_kabeBox
    /// and haiti_load read for this box.
    /// </summary>
    private void Kabe_clear()
    {
            Button_kakudai_kabehako.SetActive( false );
            buttonKnum[kabehako_num0].SetActive( false );
            buttonKnum[kabehako_num1].SetActive( false );
            buttonKnum[kabehako_num2].SetActive( false );
            Button_kakudai_kabehako_key.SetActive( true );
            Button_Icon_9_goldKey.SetActive( true );
            ita_numClear= SENTAKU_YES;
            PlayerPrefs.SetInt("ITA_NUMCLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            hako_open.PlayOneShot( hako_open.clip );
            hakken.PlayOneShot( hakken.clip );
    }

    //アイテムOn Off処理
    public void Push_Item_hatobuhin1()
    {
        // Pressing a selected icon deselects it. Pressing an unselected one first clears the items
        // it excludes, then selects it. hato, hart and chou exclude one another and taoru. All
        // three off_* calls run whenever any of them is on, which changes nothing for items
        // already off.
        switch (Item_hato1_on)
        {
            case SENTAKU_YES:
                off_hato1();
                break;
            case SENTAKU_NO:
                if ( Item_hart2_on == SENTAKU_YES ||
                    Item_chou3_on == SENTAKU_YES ||
                    Item_taoru4_on == SENTAKU_YES )
                    {
                        off_hart2();
                        off_chou3();
                        off_taoru4();
                    }
                        on_hato1();
                        break;
        }
    }

    public void Push_Item_hartbuhin2()
    {
        switch (Item_hart2_on)
        {
            case SENTAKU_YES:
                off_hart2();
                break;
            case SENTAKU_NO:
                if ( Item_hato1_on == SENTAKU_YES ||
                    Item_chou3_on == SENTAKU_YES ||
                    Item_taoru4_on == SENTAKU_YES )
                    {
                        off_hato1();
                        off_chou3();
                        off_taoru4();
                    }
                        on_hart2();
                        break;
        }
    }

    public void Push_Item_choubuhin3()
    {
        switch (Item_chou3_on)
        {
            case SENTAKU_YES:
                off_chou3();
                break;
            case SENTAKU_NO:
                if (  Item_hato1_on == SENTAKU_YES ||
                    Item_hart2_on == SENTAKU_YES ||
                    Item_taoru4_on == SENTAKU_YES )
                {
                    off_hato1();
                    off_hart2();
                    off_taoru4();
                }
                        on_chou3();
                        break;
        }
    }

    /// <summary>
    /// Selecting taoru clears items 1 to 3 and 5 to 8. The gold key is not in this list, so it
    /// stays as it was.
    /// </summary>
    public void Push_Item_taoru4()
    {
        switch (Item_taoru4_on)
        {
            case SENTAKU_YES:
                off_taoru4();
                break;

           case SENTAKU_NO:
                if ( Item_hato1_on == SENTAKU_YES ||
                    Item_hart2_on == SENTAKU_YES ||
                    Item_scop5_on == SENTAKU_YES ||
                    Item_blackKey6_on == SENTAKU_YES ||
                    Item_cutter7_on == SENTAKU_YES ||
                    Item_baru8_on == SENTAKU_YES ||
                    Item_chou3_on == SENTAKU_YES )
                    {
                        off_hato1();
                        off_hart2();
                        off_chou3();
                        off_scop5();
                        off_blackKey6();
                        off_cutter7();
                        off_baru8();
                    }
                        on_taoru4();
                        break;
        }
    }

    /// <summary>
    /// Items 5 to 9 clear only taoru, so several of them can be selected at the same time.
    /// </summary>
    public void Push_Item_scop5()
    {
        switch (Item_scop5_on)
        {
            case SENTAKU_YES:
                off_scop5();
                break;
            case SENTAKU_NO:
                if ( Item_taoru4_on == SENTAKU_YES ) 
                        {
                            off_taoru4();
                        }
                            on_scop5();
                            break;
        }
    }

    public void Push_Item_blackKey6()
    {
        switch (Item_blackKey6_on)
        {
            case SENTAKU_YES:
                off_blackKey6();
                break;
            case SENTAKU_NO:
                if ( Item_taoru4_on == SENTAKU_YES ) 
                        {
                            off_taoru4();
                        }
                            on_blackKey6();
                            break;
        }
    }

    public void Push_Item_cutter7()
    {
        switch (Item_cutter7_on)
        {
            case SENTAKU_YES:
                off_cutter7();
                break;
            case SENTAKU_NO:
                if ( Item_taoru4_on == SENTAKU_YES ) 
                        {
                            off_taoru4();
                        }
                            on_cutter7();
                            break;
        }
    }

    public void Push_Item_baru8()
    {
        switch (Item_baru8_on)
        {
            case SENTAKU_YES:
                off_baru8();
                break;
            case SENTAKU_NO:
                if ( Item_taoru4_on == SENTAKU_YES ) 
                        {
                            off_taoru4();
                        }
                            on_baru8();
                            break;
        }
    }

    public void Push_Item_GoldKey9()
    {
        switch (Item_GoldKey9_on)
        {
            case SENTAKU_YES:
                off_GoldKey9();
                break;
            case SENTAKU_NO:
                if ( Item_taoru4_on == SENTAKU_YES ) 
                        {
                            off_taoru4();
                        }
                            on_GoldKey9();
                            break;
        }
    }
   
    //Item系 表示処理
    private void on_GoldKey9()
    {
        Item_GoldKey9_on = SENTAKU_YES;
        Button_Icon_9_goldKey.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_GoldKey9()
    {
        Item_GoldKey9_on = SENTAKU_NO;
        Button_Icon_9_goldKey.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }


    private void on_hato1()
    {
        Item_hato1_on = SENTAKU_YES;
        Button_Icon_1_hato.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_hato1()
    {
        Item_hato1_on = SENTAKU_NO;
        Button_Icon_1_hato.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }

    private void on_hart2()
    {
        Item_hart2_on = SENTAKU_YES;
        Button_Icon_2_hart.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_hart2()
    {
        Item_hart2_on = SENTAKU_NO;
        Button_Icon_2_hart.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }



    private void on_chou3()
    {
        Item_chou3_on = SENTAKU_YES;
        Button_Icon_3_chou.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_chou3()
    {
        Item_chou3_on = SENTAKU_NO;
        Button_Icon_3_chou.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }



    private void on_taoru4()
    {
        Item_taoru4_on = SENTAKU_YES;
        Button_Icon_4_taoru.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_taoru4()
    {
        Item_taoru4_on = SENTAKU_NO;
        Button_Icon_4_taoru.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }



    private void on_scop5()
    {
        Item_scop5_on = SENTAKU_YES;
        Button_Icon_5_scop.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_scop5()
    {
        Item_scop5_on = SENTAKU_NO;
        Button_Icon_5_scop.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }



    private void on_blackKey6()
    {
        Item_blackKey6_on = SENTAKU_YES;
        Button_Icon_6_blackKey.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_blackKey6()
    {
        Item_blackKey6_on = SENTAKU_NO;
        Button_Icon_6_blackKey.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }



    private void on_cutter7()
    {
        Item_cutter7_on = SENTAKU_YES;
        Button_Icon_7_cutter.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_cutter7()
    {
        Item_cutter7_on = SENTAKU_NO;
        Button_Icon_7_cutter.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }



    private void on_baru8()
    {
        Item_baru8_on = SENTAKU_YES;
        Button_Icon_8_baru.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 0f, 0.47058824f );
    }
    private void off_baru8()
    {
        Item_baru8_on = SENTAKU_NO;
        Button_Icon_8_baru.GetComponentInChildren<Image>().color = new Color( 1f, 1f, 1f, 1f );
    }




    // うちわボタン

    public void PushButton_uchiwa()
    {
        // Opening this close-up records sea_look, which the yellow box lock requires.
        if ( sw_on == SENTAKU_YES )
        {
            Button_kakudai_uchiwa.SetActive( true );
            sea_look = SENTAKU_YES;
            PlayerPrefs.SetInt("SEA_LOOK",SENTAKU_YES);
            PlayerPrefs.Save();
            Idou_hyouji_off( );  
        }
    }

    public void PushButton_kakudai_uchiwa()
    {
        Button_kakudai_uchiwa.SetActive( false );
        Idou_hyouji_on( );  
    }


    // 本棚ボタン 青本
    public void PushButton_hon()
    {
        // Shows the shelf and its book; clicking the book leads to the hagaki close-up.
        if ( sw_on == SENTAKU_YES )
        {
            Button_hon_back.SetActive( true );
            Button_book.SetActive( true );
            Idou_hyouji_off( );  
        }
    }

    public void PushButton_kakudai_hon()
    {
        Button_hon_back.SetActive( false );
        Button_book.SetActive( false );
        Idou_hyouji_on( );  
    }

    /// <summary>
    /// Replaces the shelf view with the hagaki close-up and records hagaki_look, which the orange
    /// box lamps require. The arrows stay hidden until PushButton_kakudai_hagaki.
    /// </summary>
    public void PushButton_blueBook()
    {

        Button_hon_back.SetActive( false );
        Button_book.SetActive( false );
        Button_kakudai_hagaki.SetActive( true );
        hagaki_look =  SENTAKU_YES;
        PlayerPrefs.SetInt("HAGAKI_LOOK",SENTAKU_YES);
        PlayerPrefs.Save();
    }

    public void PushButton_kakudai_hagaki()
    {
        Button_kakudai_hagaki.SetActive( false );
        Idou_hyouji_on( );  
    }
    // ドア Gold鍵
    public void PushButton_door()
    {
        if ( sw_on == SENTAKU_YES )
        {

            // Opens only with the gold key selected: it shows the open door, removes the key icon
            // and records door_open_Clear. Without the key, only the locked-door sound plays.
            if ( Item_GoldKey9_on == SENTAKU_YES)
            {
                Button_door_open.SetActive( true );
                Button_Icon_9_goldKey.SetActive( false );
                dooropen.PlayOneShot( dooropen.clip );
                door_open_Clear = SENTAKU_YES;
                PlayerPrefs.SetInt("DOOR_OPEN_CLEAR",SENTAKU_YES);
                PlayerPrefs.Save();
            }
            else door.PlayOneShot( door.clip );
        }
    }
    public void PushButton_door_open()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Scene change is delayed by 2 s; LoadScene by name needs a scene called ClearGame in
            // the build settings.
            Invoke( "C_game", 2f );
        }
    }
    private void C_game()
    {
        SceneManager.LoadScene( "ClearGame" );
    }

    // 黄色BOX
    public void PushButton_kiiroBox()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Once solved, the empty box view is shown. Otherwise the code is reset to all ABC_A
            // before the buttons appear, so a half-entered code is dropped each time the view
            // closes.
            if ( Y_box_Clear == SENTAKU_YES )
            {
                Button_kakudai_kara_kiiroBox.SetActive( true );
                Idou_hyouji_off( );
            }
            else 
            {
                    syoki_abc_button();
                    Button_kakudai_kiiroBox.SetActive( true );
                    buttonABC[ABC_A].SetActive( true );
                    buttonABC[ABC_D].SetActive( true );
                    buttonABC[ABC_E].SetActive( true );
                    Idou_hyouji_off( );
            }

        }
    }
    public void PushButton_kakudai_kiiroBox()
    {
        Button_kakudai_kiiroBox.SetActive( false );
        buttonABC[ABC_A].SetActive( false );
        buttonABC[ABC_D].SetActive( false );
        buttonABC[ABC_E].SetActive( false );
        Idou_hyouji_on( );
    }

    public void PushButton_kakudai_kara_kiiroBox()
    {
        Button_kakudai_kara_kiiroBox.SetActive( false );
        Idou_hyouji_on( );
    }

    public void PushButton_kakudai_kiiroBox_hart()
    {
        Button_kakudai_kiiroBox_hart.SetActive( false );
        Idou_hyouji_on( );
    }



    // 小SW 電源
    public void PushButton_kakudai_little_sw()
    {

        // Turning off shows the filter image and blocks most handlers through sw_on. If the board
        // has already been removed, it also shows Image_hikaruNum and records sw_suuji_Clear.
        // Turning back on hides both images again, and the overlay itself stays open either way.
        if ( sw_on == SENTAKU_YES   ) 
        {
            Image_gfilter.SetActive( true );
            sw_on = SENTAKU_NO;
            if ( ita_Clear ==  SENTAKU_YES)
            {
                Image_hikaruNum.SetActive( true );
                sw_suuji_Clear = SENTAKU_YES;
                PlayerPrefs.SetInt("SW_SUUJI_CLEAR",SENTAKU_YES);
                PlayerPrefs.Save();
            }
        }

        else 
        {
            Image_gfilter.SetActive( false ); 
            sw_on = SENTAKU_YES;
            if ( ita_Clear ==  SENTAKU_YES)
            {
                Image_hikaruNum.SetActive( false );
            }
        }

    }
    public void PushButton_kakudai_orengeBox_hato()
    {
        Button_kakudai_orangeBox_hato.SetActive( false );
        Idou_hyouji_on( );
    }
    // オレンジBOX ライトボタン
    public void PushButton_orengeBox()
    {
        // Same pattern as the yellow box: an empty view once solved, otherwise reset the lamps to
        // COLOR_BLACK and show them.
        if ( sw_on == SENTAKU_YES )
        {
            if ( O_box_Clear == SENTAKU_YES )
            {
                Button_kakudai_kara_orangeBox.SetActive( true );
                Idou_hyouji_off( );
            }
            else
            {
                syoki_color_button();
                Button_kakudai_orangeBox.SetActive( true );
                buttonLamp[COLOR_BLACK].SetActive( true );
                buttonLamp[COLOR_RED].SetActive( true );
                buttonLamp[COLOR_kiiro].SetActive( true );
                buttonLamp[COLOR_blue].SetActive( true );
                Idou_hyouji_off( );
            }

        }
    }
    public void PushButton_kakudai_orengeBox()
    {
        Button_kakudai_orangeBox.SetActive( false );
        buttonLamp[COLOR_BLACK].SetActive( false );
        buttonLamp[COLOR_RED].SetActive( false );
        buttonLamp[COLOR_kiiro].SetActive( false );
        buttonLamp[COLOR_blue].SetActive( false );
        Idou_hyouji_on( );
    }
    public void PushButton_kakudai_kara_orengeBox()
    {
        Button_kakudai_kara_orangeBox.SetActive( false );
        Idou_hyouji_on( );
    }



    // 壁紙 スイッチ
    public void PushButton_sw()
    {
        // Neither this opener nor its close handler checks sw_on, so the switch can still be
        // reached and turned back on while sw_on is SENTAKU_NO.
        Button_kakudai_kabegami.SetActive( true );
        Button_kakudai_little_sw.SetActive( true );
        Idou_hyouji_off( );
    }

    public void PushButton_kakudai_kabegami()
    {
        Button_kakudai_kabegami.SetActive( false );
        Button_kakudai_little_sw.SetActive( false );
        Idou_hyouji_on( );
    }

    //イスボタン
    public void PushButton_chairt()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // The first search gives taoru: it records taoru_Clear, adds the icon, and replaces
            // the chair button with its image. Because the chair button is then hidden, the else
            // branch only hides the taoru close-up.
            if (taoru_Clear == SENTAKU_NO )
            {
                Button_kakudai_taoru.SetActive( true );
                taoru_Clear =  SENTAKU_YES;
                PlayerPrefs.SetInt("TAORU_CLEAR",SENTAKU_YES);
                PlayerPrefs.Save();
                Button_Icon_4_taoru.SetActive(      true );
                Image_Chair.SetActive(              true );
                Button_chairt.SetActive(            false );
                hakken.PlayOneShot( hakken.clip );
                ButtonRight.SetActive( false );
                ButtonLeft.SetActive( false );   
                Idou_hyouji_off( );  
            }
            else 
            {
                Button_kakudai_taoru.SetActive( false );
                
            }
        }
    }
    public void PushButton_Kakudai_taoru()
    {
        Button_kakudai_taoru.SetActive( false );
        Idou_hyouji_on( );  
    }

    // 時計ボタン
    public void PushButton_clock()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Records tokei_look, one of the two flags the black box lock requires.
            Button_kakudai_clock.SetActive( true );
            tokei_look =  SENTAKU_YES;
            PlayerPrefs.SetInt("TOKEI_LOOK",SENTAKU_YES);
            PlayerPrefs.Save();
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_Kakudai_clock()
    {
        Button_kakudai_clock.SetActive( false );
        Idou_hyouji_on( );  
    }


    // 蝶の額

    public void PushButton_chouGaku()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Records chou_look, one of the three look flags the red box lock requires.
            Button_kakudai_chouGaku.SetActive( true );
            chou_look =  SENTAKU_YES;
            PlayerPrefs.SetInt("CHOU_LOOK",SENTAKU_YES);
            PlayerPrefs.Save();
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_Kakudai_chouGaku()
    {
        Button_kakudai_chouGaku.SetActive( false );
        Idou_hyouji_on( );  
    }

    // 段ボールボタン メモ

    public void PushButton_danbo()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Before memo_look, the closed box is shown; afterwards the memo is shown directly.
            if ( memo_look == SENTAKU_NO )
            {
                Button_kakudai_danbo.SetActive( true );
                Idou_hyouji_off( );  
            }
            else
            {
                Button_kakudai_memo.SetActive( true );
                Idou_hyouji_off( );  
            }
        }

    }

    public void PushButton_Kakudai_danbo()
    {
        // Needs the cutter selected. On success the memo is revealed, the cutter icon is removed,
        // and Item_cutter7_on is written straight to SENTAKU_NO so the used item is no longer
        // selected.
        if ( Item_cutter7_on == SENTAKU_YES )
        {
            Button_kakudai_danbo.SetActive( false );
            Button_kakudai_memo.SetActive( true );
            Button_Icon_7_cutter.SetActive( false );
            memo_look = SENTAKU_YES;
            PlayerPrefs.SetInt("MEMO_LOOK",SENTAKU_YES);
            PlayerPrefs.Save();
            cutter.PlayOneShot( cutter.clip ); 
            Item_cutter7_on = SENTAKU_NO ;
            Idou_hyouji_on( );  
        }
        else
        {
            Button_kakudai_danbo.SetActive( false );
            gaku.PlayOneShot( gaku.clip ); 
            Idou_hyouji_on( );  
        }
    }

    public void PushButton_Kakudai_memo()
    {
        Button_kakudai_memo.SetActive( false );
        Idou_hyouji_on( );
    }
    

    // 棚ボタン
    public void PushButton_baru_point()
    {
        // Usable only after memo_look, so the shelf point does nothing until the memo has been
        // read.
        if ( sw_on == SENTAKU_YES && memo_look ==  SENTAKU_YES)
        {
            Button_kakudai_baru_hondana.SetActive( true );
            hako_open.PlayOneShot( hako_open.clip );
            gaku.PlayOneShot( gaku.clip ); 
            Idou_hyouji_off( );  
        }
    }

    /// <summary>
    /// Records baru_Clear and swaps to the baru close-up. The arrows stay hidden until
    /// PushButton_kakudai_baru, which also removes the pick-up point so baru is found only once.
    /// </summary>
    public void PushButton_kakudai_baru_hondana()
    {
            baru_Clear =  SENTAKU_YES;
            PlayerPrefs.SetInt("BARU_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            Button_kakudai_baru_hondana.SetActive( false );
            Button_kakudai_baru.SetActive( true );
            Button_Icon_8_baru.SetActive( true );
            hakken.PlayOneShot( hakken.clip );


    }

    public void PushButton_kakudai_baru()
    {
        Button_kakudai_baru.SetActive( false );
        Button_baru_point.SetActive( false );
        Idou_hyouji_on( );  
    }
    //黒BOX
    public void PushButton_blackBox()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Unsolved, the digits are reset to 1, 2, 3, 4 before the buttons appear; once solved,
            // the empty box is shown instead.
            if ( B_box_Clear == SENTAKU_NO )
            {
                syoki_bnum_button();
                Button_kakudai_blackBox.SetActive( true );
                buttonBnum[blackBox_num0].SetActive( true );
                buttonBnum[blackBox_num1].SetActive( true );
                buttonBnum[blackBox_num2].SetActive( true );
                buttonBnum[blackBox_num3].SetActive( true );
                Idou_hyouji_off( );

            }
            else
            {
                Button_kakudai_kara_blackBox.SetActive( true );
                Idou_hyouji_off( );
            }
        }
    }
    public void PushButton_Kakudai_blackBox()
    {
        Button_kakudai_blackBox.SetActive( false );
        buttonBnum[blackBox_num0].SetActive( false );
        buttonBnum[blackBox_num1].SetActive( false );
        buttonBnum[blackBox_num2].SetActive( false );
        buttonBnum[blackBox_num3].SetActive( false );
        Idou_hyouji_on( );
    }
    public void PushButton_kakudai_blackBox_chou()
    {
        Button_kakudai_blackBox_chou.SetActive( false );
        Idou_hyouji_on( );
    }
    public void PushButton_kakudai_kara_blackBox()
    {
        Button_kakudai_kara_blackBox.SetActive( false );
        Idou_hyouji_on( );
    }



    //レッドBOX
    public void PushButton_redBox()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Each socket shows either its empty button or its filled image, chosen from its
            // ana_*_Clear flag, so placed items survive closing and reopening.
            if ( R_box_Clear == SENTAKU_NO )
            {
                syoki_Rnum_button();
                Button_kakudai_redBox.SetActive( true );
                Button_Rnum1.SetActive( true );
                Button_Rnum2.SetActive( true );
                Button_Rnum3.SetActive( true );
               Idou_hyouji_off( );
               if ( ana_hart_Clear == SENTAKU_NO)
               {
                   Button_ana_hart.SetActive( true );
               }
               else Image_ana_hart_in.SetActive( true );

                if ( ana_hato_Clear == SENTAKU_NO)
               {
                   Button_ana_hato.SetActive( true );
               }
               else Image_ana_hato_in.SetActive( true );

                if ( ana_chou_Clear == SENTAKU_NO)
               {
                   Button_ana_chou.SetActive( true );
               }
               else Image_ana_chou_in.SetActive( true );

            }
            else
            {
                Button_kakudai_kara_redBox.SetActive( true );
                Idou_hyouji_off( );
            }
        }
    }
    /// <summary>
    /// Hides all six socket objects whatever their state; PushButton_redBox picks the right ones
    /// again on the next opening.
    /// </summary>
    public void PushButton_Kakudai_redBox()
    {
        Button_kakudai_redBox.SetActive( false );
        Button_Rnum1.SetActive( false );
        Button_Rnum2.SetActive( false );
        Button_Rnum3.SetActive( false );
        Button_ana_hart.SetActive( false );
        Button_ana_hato.SetActive( false );
        Button_ana_chou.SetActive( false );
        Image_ana_hart_in.SetActive( false );
        Image_ana_hato_in.SetActive( false );
        Image_ana_chou_in.SetActive( false );
        Idou_hyouji_on( );
    }

    public void PushButton_ana_hart()
    {
        // Needs hart selected and the socket still empty; placing it uses up the hart icon. All
        // three sockets must be filled before the red box code is accepted.
        if ( ana_hart_Clear ==  SENTAKU_NO && Item_hart2_on == SENTAKU_YES)
        {
            ana_hart_Clear =  SENTAKU_YES;
            PlayerPrefs.SetInt("ANA_HART_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            Button_Icon_2_hart.SetActive( false );
            Button_ana_hart.SetActive( false );
            Image_ana_hart_in.SetActive( true );
            hako_open.PlayOneShot( hako_open.clip );
        }
    }
    public void PushButton_ana_chou()
    {
        // Same as the hart socket, for chou.
        if ( ana_chou_Clear ==  SENTAKU_NO && Item_chou3_on == SENTAKU_YES )
        {
            ana_chou_Clear =  SENTAKU_YES;
            PlayerPrefs.SetInt("ANA_CHOU_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            Button_Icon_3_chou.SetActive( false );
            Button_ana_chou.SetActive( false );
            Image_ana_chou_in.SetActive( true );
            hako_open.PlayOneShot( hako_open.clip );
        }
    }
    public void PushButton_ana_hato()
    {
        // Same as the hart socket, for hato.
        if ( ana_hato_Clear ==  SENTAKU_NO && Item_hato1_on == SENTAKU_YES )
        {
            ana_hato_Clear =  SENTAKU_YES;
            PlayerPrefs.SetInt("ANA_HATO_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            Button_Icon_1_hato.SetActive( false );
            Button_ana_hato.SetActive( false );
            Image_ana_hato_in.SetActive( true );
            hako_open.PlayOneShot( hako_open.clip );
        }
    }

    public void PushButton_Kakudai_kara_redBox()
    {
        Button_kakudai_kara_redBox.SetActive( false ); 
        Idou_hyouji_on( );  
    }

    public void PushButton_kakudai_scop()
    {
        Button_kakudai_scop.SetActive( false );
        Idou_hyouji_on( );  
    }

    //薬箱
    public void PushButton_greyBox()
    {
        if ( sw_on == SENTAKU_YES )
        {
            if ( G_box_Clear == SENTAKU_NO )
            {
                Button_kakudai_greyBox.SetActive( true );
                Idou_hyouji_off( );  
            }
            else
            {
                Button_kara_greyBox.SetActive( true );
                Idou_hyouji_off( );  
            }
        }
    }
    public void PushButton_Kakudai_greyBox()
    {
        // With the black key selected, the key is swapped for the cutter and G_box_Clear is
        // recorded; PushButton_kakudai_cutter_ingrey restores the arrows. Without the key, the
        // view just closes.
        if ( Item_blackKey6_on == SENTAKU_YES )
        {
            Button_kakudai_greyBox.SetActive( false );
            Button_kakudai_cutter_ingrey.SetActive( true );
            Button_Icon_6_blackKey.SetActive( false );
            Button_Icon_7_cutter.SetActive( true ); 
            G_box_Clear = SENTAKU_YES;
            PlayerPrefs.SetInt("G_BOX_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            hakken.PlayOneShot( hakken.clip ); 
        }
        else
        {
            Button_kakudai_greyBox.SetActive( false );
            Idou_hyouji_on( );  
        }
    }

    public void PushButton_kara_greyBox()
    {
        Button_kara_greyBox.SetActive( false );
        Idou_hyouji_on( );  
    }

    public void PushButton_kakudai_cutter_ingrey()
    {
        Button_kakudai_cutter_ingrey.SetActive( false );
        Idou_hyouji_on( );  
    }

    public void PushButton_syokubutuhati()
    {
        if ( sw_on == SENTAKU_YES )
        {
            Button_kakudai_nomal_syokubutu.SetActive( true );
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_kakudai_nomal_syokubutu()
    {
        // Needs scop selected and the plant not yet dug. Success swaps the scop icon for the black
        // key and plays two sounds; otherwise the close-up closes with the gaku sound.
        if ( Item_scop5_on == SENTAKU_YES && syokubutu_clear ==  SENTAKU_NO)
        {
            Button_kakudai_nomal_syokubutu.SetActive( false );
            Button_kakudai_syokubutuhati.SetActive( true );
            syokubutu_clear = SENTAKU_YES;
            PlayerPrefs.SetInt("SYOKUBUTU_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            Button_Icon_6_blackKey.SetActive( true );
            Button_Icon_5_scop.SetActive( false  );
            tuchi.PlayOneShot( tuchi.clip ); 
            hakken.PlayOneShot( hakken.clip ); 
        }
        else
        {
            Button_kakudai_nomal_syokubutu.SetActive( false );
            gaku.PlayOneShot( gaku.clip ); 
             Idou_hyouji_on( );  
        }
    }
    public void PushButton_Kakudai_syokubutuhati()
    {
        Button_kakudai_syokubutuhati.SetActive( false );
        gaku.PlayOneShot( gaku.clip ); 
         Idou_hyouji_on( );  
    }


    // 貼り紙
    public void PushButton_harigami()
    {
        if ( sw_on == SENTAKU_YES )
        {
            Button_kakudai_harigami.SetActive( true );
            // Records harigami_look, the second flag the black box lock requires.
            harigami_look =  SENTAKU_YES;
            PlayerPrefs.SetInt("HARIGAMI_LOOK",SENTAKU_YES);
            PlayerPrefs.Save();
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_Kakudai_harigami()
    {
        Button_kakudai_harigami.SetActive( false );
        Idou_hyouji_on( );  
    }

    // 鳩の額
    public void PushButton_hatoGaku()
    {
        if ( sw_on == SENTAKU_YES )
        {
            Button_kakudai_hatoGaku.SetActive( true );
            // Records hato_look for the red box lock.
            hato_look =  SENTAKU_YES;
            PlayerPrefs.SetInt("HATO_LOOK",SENTAKU_YES);
            PlayerPrefs.Save();
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_Kakudai_hatoGaku()
    {
        Button_kakudai_hatoGaku.SetActive( false );
        Idou_hyouji_on( );  
    }


    // 男の額
    public void PushButton_manGaku()
    {
        if ( sw_on == SENTAKU_YES )
        {
            Button_kakudai_man.SetActive( true );
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_manGakuClear()
    {
        if ( sw_on == SENTAKU_YES )
        {
            Button_kakudai_manGakuClear.SetActive( true );
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_Kakudai_manGaku()
    {
        // With taoru selected, the frame is swapped for its cleared version and taoru is used up.
        // This records man_Clear, which the wall box lock needs; the arrows come back through
        // PushButton_Kakudai_manGakuClear.
        if ( Item_taoru4_on == SENTAKU_YES)
        {
            Button_kakudai_man.SetActive( false );
            Button_kakudai_manGakuClear.SetActive( true );    
            Button_manGaku.SetActive( false ); 
            Button_manGakuClear.SetActive( true );
            man_Clear =  SENTAKU_YES;
            PlayerPrefs.SetInt("MAN_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            Button_Icon_4_taoru.SetActive( false );
            fuku.PlayOneShot( fuku.clip ); 
        }
        else 
        {
            Button_kakudai_man.SetActive( false );
            gaku.PlayOneShot( gaku.clip ); 
            Idou_hyouji_on( ); 
        }
    }
    public void PushButton_Kakudai_manGakuClear()
    {
        Button_kakudai_manGakuClear.SetActive( false );
        Idou_hyouji_on( );  
    }

    // 植物額
    public void PushButton_syokubutuGaku()
    {
        if ( sw_on == SENTAKU_YES )
        {
            Button_Kakudai_syokubutuGaku.SetActive( true );
            Idou_hyouji_off( );  
        }
    }
    public void PushButton_Kakudai_syokubutuGaku()
    {
        Button_Kakudai_syokubutuGaku.SetActive( false );
        Idou_hyouji_on( );  
    }


    // HART
    public void PushButtonHart()
    {
        if ( sw_on == SENTAKU_YES )
        {
            ButtonK_Hart.SetActive( true );
            hart_look =  SENTAKU_YES;
            PlayerPrefs.SetInt("HART_LOOK",SENTAKU_YES);
            PlayerPrefs.Save();
            Idou_hyouji_off( );  
        }
    }
    public void PushButtonK_Hart()
    {
        ButtonK_Hart.SetActive( false );
        Idou_hyouji_on( );  
    }



    // 板の下 baru
    public void PushButton_ita_baru()
    {
        // Needs baru selected. Removing the board reveals the wall box, uses up baru and records
        // ita_Clear, which enables the numbers shown when the switch is off.
        if ( sw_on == SENTAKU_YES && Item_baru8_on == SENTAKU_YES )
        {
            Button_ita.SetActive( false );
            Button_kabeBox.SetActive( true );
            Button_Icon_8_baru.SetActive( false ); 
            ita_Clear = SENTAKU_YES;
            PlayerPrefs.SetInt("ITA_CLEAR",SENTAKU_YES);
            PlayerPrefs.Save();
            ita_hagasu.PlayOneShot( ita_hagasu.clip );
            if ( sw_on == SENTAKU_NO )
            {
                Image_hikaruNum.SetActive(true );
            }
        } 
    }

    // レッドBOX壁の穴
    public void PushButton_kabeBox()
    {
        if ( sw_on == SENTAKU_YES )
        {
            // Once ita_numClear is set, the empty box is shown; otherwise the three digits are
            // reset to 0 and displayed.
            if ( ita_numClear == SENTAKU_YES  )
            {
                Button_kakudai_kara_kabehako.SetActive( true );
                Idou_hyouji_off( );
            }
            else 
            {
                syoki_kabehako_button();
                Button_kakudai_kabehako.SetActive( true );
                buttonKnum1.SetActive( true );
                buttonKnum2.SetActive( true );
                buttonKnum3.SetActive( true );
                Idou_hyouji_off( );
            }

        }
    }

    public void PushButton_kakudai_kabehako()
    {
        Button_kakudai_kabehako.SetActive( false );
        buttonKnum1.SetActive( false );
        buttonKnum2.SetActive( false );
        buttonKnum3.SetActive( false );
        Idou_hyouji_on( );
    }

    public void PushButton_kakudai_kabehako_key()
    {
        Button_kakudai_kabehako_key.SetActive( false );
        Idou_hyouji_on( );
    }

    public void PushButton_kakudai_kara_kabehako()
    {
        Button_kakudai_kara_kabehako.SetActive( false );
        Idou_hyouji_on( );
    }




    /////////////////////////////////////////////////////
    //ButtonRight時の処理
    public void PushButtonRight()
    {


        // Cycles forward 1 to 2 to 3 to 4, then back to 1.
        wallNo++;
        if (wallNo > WALL_LEFT)
        {
            wallNo = WALL_FRONT;
        }
        DisplayWall();


    }


    //ButtonLeft時の処理
    public void PushButtonLeft()
    {


        // Cycles backward, so from WALL_FRONT (1) it goes to WALL_LEFT (4).
        wallNo--;
        if (wallNo < WALL_FRONT)
        {
            wallNo = WALL_LEFT;
        }
        DisplayWall();


    }



    //左右のボタン表示処理
    private void Idou_hyouji_on()
    {
        ButtonLeft.SetActive( true );
        ButtonRight.SetActive( true );
    }
    private void Idou_hyouji_off()
    {
        ButtonLeft.SetActive( false );
        ButtonRight.SetActive( false );
    }

    /// <summary>
    /// Lock values stay in the fields between openings, so each value and its sprite are reset
    /// together to keep the display matching the value that the code check reads.
    /// </summary>
    private void syoki_color_button()
    {
            buttonColor[COLOR_BLACK] = COLOR_BLACK;
            buttonColor[COLOR_RED] = COLOR_BLACK;
            buttonColor[COLOR_kiiro] = COLOR_BLACK;
            buttonColor[COLOR_blue] = COLOR_BLACK;
            buttonLamp[COLOR_BLACK].GetComponent<Image>().sprite = buttonPicture[ buttonColor[COLOR_BLACK] ];
            buttonLamp[COLOR_RED].GetComponent<Image>().sprite = buttonPicture[ buttonColor[COLOR_RED] ];
            buttonLamp[COLOR_kiiro].GetComponent<Image>().sprite = buttonPicture[ buttonColor[COLOR_kiiro] ];
            buttonLamp[COLOR_blue].GetComponent<Image>().sprite = buttonPicture[ buttonColor[COLOR_blue] ];

    }

    /// <summary>
    /// Resets all three yellow box buttons to ABC_A and updates their sprites to match.
    /// </summary>
    private void syoki_abc_button()
    {


            button_ABC_int[ABC_A] = ABC_A;
            button_ABC_int[ABC_D] = ABC_A;
            button_ABC_int[ABC_E] = ABC_A;
           
            buttonABC[ABC_A].GetComponent<Image>().sprite = buttonPicABC[ button_ABC_int[ABC_A] ];
            buttonABC[ABC_D].GetComponent<Image>().sprite = buttonPicABC[ button_ABC_int[ABC_D] ];
            buttonABC[ABC_E].GetComponent<Image>().sprite = buttonPicABC[ button_ABC_int[ABC_E] ];
    }

    /// <summary>
    /// Uses the same 1, 2, 3, 4 start as Start, which the black box's press counts are based on.
    /// </summary>
    private void syoki_bnum_button()
    {
            // 黒BOXボタンナンバー初期化
            button_Bnum_int[blackBox_num0] = blackBox_num1;
            button_Bnum_int[blackBox_num1] = blackBox_num2;
            button_Bnum_int[blackBox_num2] = blackBox_num3;
            button_Bnum_int[blackBox_num3] = blackBox_num4;
            
            buttonBnum[blackBox_num0].GetComponent<Image>().sprite = buttonPicBnum[ button_Bnum_int[blackBox_num0] ];
            buttonBnum[blackBox_num1].GetComponent<Image>().sprite = buttonPicBnum[ button_Bnum_int[blackBox_num1] ];
            buttonBnum[blackBox_num2].GetComponent<Image>().sprite = buttonPicBnum[ button_Bnum_int[blackBox_num2] ];
            buttonBnum[blackBox_num3].GetComponent<Image>().sprite = buttonPicBnum[ button_Bnum_int[blackBox_num3] ];
    }

    /// <summary>
    /// Resets all three red box buttons to value 0 and updates their sprites to match.
    /// </summary>
    private void syoki_Rnum_button()
    {
        //レッドBOX Rの数字ボタン
            button_Rnum_int[redBox_num1] = redBox_hart_num1;
            button_Rnum_int[redBox_num2] = redBox_hart_num1;
            button_Rnum_int[redBox_num3] = redBox_hart_num1;
            
            buttonRnum[redBox_num1].GetComponent<Image>().sprite = buttonPicRnum[ button_Rnum_int[redBox_num1] ];
            buttonRnum[redBox_num2].GetComponent<Image>().sprite = buttonPicRnum[ button_Rnum_int[redBox_num2] ];
            buttonRnum[redBox_num3].GetComponent<Image>().sprite = buttonPicRnum[ button_Rnum_int[redBox_num3] ];
    }
    /// <summary>
    /// Resets all three wall box digits to 0 and updates their sprites to match.
    /// </summary>
    private void syoki_kabehako_button()
    {
        //レッドBOX壁の穴の数字ボタン
            button_Knum_int[kabehako_num0] = kabehako_num0;
            button_Knum_int[kabehako_num1] = kabehako_num0;
            button_Knum_int[kabehako_num2] = kabehako_num0;
            
            buttonKnum[kabehako_num0].GetComponent<Image>().sprite = buttonPicKnum[ button_Knum_int[kabehako_num0] ];
            buttonKnum[kabehako_num1].GetComponent<Image>().sprite = buttonPicKnum[ button_Knum_int[kabehako_num1] ];
            buttonKnum[kabehako_num2].GetComponent<Image>().sprite = buttonPicKnum[ button_Knum_int[kabehako_num2] ];   
    }

    //白パネルの壁位置を微調整
    private void DisplayWall()
    {
        // Each wall is 1000 local units further left; for example WALL_BACK (3) gives x = -2000. A
        // wallNo outside 1 to 4 would leave the panel where it is, but both callers wrap it into
        // range first.
        switch (wallNo)
        {
            case WALL_FRONT:
                panelWalls.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
            case WALL_RIGHT:
                panelWalls.transform.localPosition = new Vector3(-1000f, 0f, 0f);
                break;
            case WALL_BACK:
                panelWalls.transform.localPosition = new Vector3(-2000f, 0f, 0f);
                break;
            case WALL_LEFT:
                panelWalls.transform.localPosition = new Vector3(-3000f, 0f, 0f);
                break;
        }
    }


                    





}
