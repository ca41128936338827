/*
 * Handles clicks on a room object. The object's inspector-set motiNum code picks what a click
 * does. OnMouseUp first checks that OnTheFloor.whereareyou matches the object's tag and that the
 * static clickOK gate is open. It then plays a sound, toggles panel objects, loads a scene or
 * records a memo entry into MemoCtrl's arrays at the shared HowManyHave index. Static flags
 * (Clickhantei, kagi, pictured, wooap, frstTimeSt) carry state across every instance and scene
 * load, Start reacts to flags left before the scene started, and Update runs the timed sequence
 * started while fuckon is set, ending in SceneCtrl.insuu.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickCtrl : MonoBehaviour
{
    /// <summary>
    /// Text passed to TextCtrl.playText at the end of an in-range click; it starts as the inspector
    /// value, some cases overwrite it, and the last value stays for later clicks on this object.
    /// </summary>
    [Multiline]
    public string voice;
    public AudioClip book2;
    public AudioClip hiki;
    public AudioClip timese;
    public AudioClip other;
    public AudioClip door;
    public AudioClip fuckyou;
    public AudioClip special; //特殊な音

    /// <summary>
    /// Taken from the parent object in Start, so this object needs a parent carrying an AudioSource
    /// before any sound can play.
    /// </summary>
    AudioSource audioSource;
    /// <summary>
    /// Case code compared in OnMouseUp; it selects which action a click on this object performs.
    /// </summary>
    public int motiNum=0;
    /// <summary>
    /// Next free slot in MemoCtrl.motimono and motimonoSetumei, shared by all instances; each memo
    /// adds one and the 201500 case adds two.
    /// </summary>
    public static int HowManyHave = 0;
    bool clicked = false;
    public GameObject book;
    public GameObject closet;
    public GameObject tansu;
    public GameObject picture;
    /// <summary>
    /// Per-item already-recorded flags shared by all instances; once an item is memoed its slot
    /// holds the item's code (slot 3 holds 1), so a repeat click skips the memo.
    /// </summary>
    public static int[] Clickhantei = new int[100];
    float timew = 2.5f;
    int girlclicked = 0;
    public GameObject fuck;
    /// <summary>
    /// Gate for the in-range branch of OnMouseUp; the book, picture and 201626 cases close it.
    /// </summary>
    public static bool clickOK = true;
    public GameObject syuttousel;
    public static bool wooap = false;
    float time = 0;
    public static bool frstTimeSt = false;

    /// <summary>
    /// Update adds frame time to timeadd while fuckon is set and switches scene once it exceeds
    /// timewait, 2 seconds.
    /// </summary>
    float timeadd=0, timewait = 2f;

    //2015・２
    public static bool specialSecond = false;

    //無視セレクト
    public static bool fuckon = false;

    //2016鍵
    public static bool kagi=false;
    public GameObject light;
    public GameObject toumeiink;

    //写真
    public static bool pictured = false;

    //鞄
    public GameObject kagibag;

    // Use this for initialization
    void Start()
    {
        audioSource = this.gameObject.transform.parent.GetComponent<AudioSource>();

        // The first instance to start after a scene change clears the flag and starts the
        // flash-out, so later instances in the same scene skip it.
        if (SceneChangeSelected.changing)
        {
            SceneChangeSelected.changing = false;
            flashCtrl.flashoutON = true;
        }

        // Set by the first 201626 click; the first instance to start afterward turns clickOK back
        // on, shows the arrival text and clears the flag.
        if (frstTimeSt)
        {
            clickOK = true;
            flashCtrl.flashoutON = true;
            TextCtrl.playText("……？今のはなんだ…？？\n…………あれ？\n部屋の様子が……？");
            frstTimeSt = false;
        }

        //バッくり残り２回
        if(butteryCtrl.timemachineNum <= 2)
        {
            // Shown on each scene start while two or fewer uses remain, e.g. timemachineNum 2 puts
            // the number 2 into the message.
            TextCtrl.playText("バッテリーの残量は残り" + butteryCtrl.timemachineNum + "か……。\n気をつけないと、2016年に帰れなくなるな。");
        }

    }

    // Update is called once per frame
    void Update()
    {

        // Runs only while fuckon is set; wooap makes the flash, the object and the clip fire once,
        // then after more than timewait seconds of accumulated frame time the scene is switched.
        if (fuckon)
        {
            if (wooap)
            {
                flashCtrl.flashON = true;
                wooap = false;
                fuck.SetActive(true);
                audioSource.clip = fuckyou;
                audioSource.Play();
            }
            timeadd += Time.deltaTime;

            if (timeadd > timewait)
            {
                fuckon = false;
                SceneCtrl.insuu("2010");
            }
        }
    }

    /// <summary>
    /// Unity calls this when the mouse button is released over this object's collider.
    /// </summary>
    private void OnMouseUp()
    {
        // Both drawer panels close on every click, so only a 20 or 24 click leaves one open.
        closet.SetActive(false);
        tansu.SetActive(false);

        Debug.Log("b" + clickOK);
        Debug.Log("a" + (OnTheFloor.whereareyou == this.gameObject.tag));

        //PIC前提
        if (pictured==true)
        {

        }
        else if (OnTheFloor.whereareyou == this.gameObject.tag && clickOK==true)
        {
            // Reached only when no picture is shown, the location matches this object's tag and
            // clickOK is open; the case checks below are independent ifs, and voice is played
            // after all of them.
            clicked = true;
            if (motiNum == 201626)
            {
                // The first click records the device memo, closes the gate, arms wooap and
                // frstTimeSt and saves the player position; later clicks load the timemachine
                // scene directly.
                if (Clickhantei[3] != 1)
                {
                    SysemtextCtrl.systemtext.text = "メモしました";
                    audioSource.clip = special;
                    audioSource.Play();
                    MemoCtrl.motimono[HowManyHave] = 201626;
                    MemoCtrl.motimonoSetumei[HowManyHave] = "BC2016 机の上に置いてあった、変な機械。";
                    HowManyHave++;
                    Clickhantei[3] = 1;
                    wooap = true;
                    clickOK = false;

                    frstTimeSt = true;
                    PlayerCtrl.Spos = PlayerCtrl.pos;

                    voice = "……？？\nなんだこれ？時計にしてはおかしい…。\nうわあっ！？！";
                }
                else
                {
                    Application.LoadLevel("timemachine");
                }
            }
            if (motiNum == 26)
            {
                audioSource.clip = timese;
                audioSource.Play();
                Application.LoadLevel("timemachine");
            }
            if(motiNum == 20165)
            {
                audioSource.clip = door;
                audioSource.Play();
                syuttousel.SetActive(true);
            }
            if (motiNum == 27)
            {
                audioSource.clip = book2;
                audioSource.Play();
                clickOK = false;
                book.SetActive(true);
            }
            if (motiNum == 201327)
            {
                audioSource.clip = book2;
                audioSource.Play();
                clickOK = false;
                book.SetActive(true);
                // The ink starts hidden and is shown only when the light toggled by the 201322
                // case is active.
                toumeiink.SetActive(false);

                if (light.activeSelf)
                {
                    toumeiink.SetActive(true);
                    voice = "…わ！文字が浮かび上がってきてる…！……なんの数字だろう。";
                }

            }
            if (motiNum == 201322)
            {
                if (light.activeSelf)
                {
                    light.SetActive(false);
                }
                else
                {
                    light.SetActive(true);
                }
            }
            if (motiNum == 20)
            {
                audioSource.clip = hiki;
                audioSource.Play();
                closet.SetActive(true);
            }
            if (motiNum == 2014100)
            {
                kagibag.SetActive(true);
            }
            if (motiNum == 1000)
            {
                voice = "……よく見てみると、片耳にだけピアスをしている。もう片方はどうしたんだろう？落としちゃったのかな？";
                // The first click replaces the default line with the memo line and records the
                // item; later clicks show only the default line.
                if (Clickhantei[8] != 1000)
                {
                    voice = "…?　短い黒髪がついてる……。\nこの子の髪の毛じゃないみたいだけど…、僕のものでもないな……。";
                    SysemtextCtrl.systemtext.text = "メモしました";
                    audioSource.clip = special;
                    audioSource.Play();
                    MemoCtrl.motimono[HowManyHave] = 1000;
                    MemoCtrl.motimonoSetumei[HowManyHave] = "";
                    HowManyHave++;
                    Clickhantei[8] = 1000;
                }
            }
            if (motiNum == 24)
            {
                audioSource.clip = hiki;
                audioSource.Play();
                tansu.SetActive(true);
            }
            // Sets the shared kagi flag that the 201613 desk case checks before opening the
            // drawer.
            if (motiNum == 201513)
            {
                //鍵を取る
                kagi = true;
            }
            if (motiNum == 201013)
            {
                picture.SetActive(true);
            }
                 // 201412 and 201212 always show the picture. 201613 only sets voice until kagi is
                 // set, then records the photo once, and after that shows the picture directly.
                 if(motiNum==201613||motiNum==201412||motiNum==201212)
                {
                if (Clickhantei[5] != 201613 && motiNum == 201613)
                {

                    if (kagi == false)
                    {
                        voice = "机の上にはゴミが散らばっている。……引き出しは、鍵がかかっていて開かないな。";
                    }
                    else
                    {
                        voice = "取ってきた鍵を使って開けた。中にあったのは…写真だ。\n黒髪の男は…ケイだろうか。\n右にいる女は、頭の部分が破ってあってわかんないや。";
                        SysemtextCtrl.systemtext.text = "メモしました";
                        audioSource.clip = special;
                        audioSource.Play();
                        MemoCtrl.motimono[HowManyHave] = 201613;
                        MemoCtrl.motimonoSetumei[HowManyHave] = "BC2016 男女の写真。ロングヘアの女の顔が破られている。";
                        HowManyHave++;
                        Clickhantei[5] = 201613;
                        //写真を出す
                        picture.SetActive(true);
                        clickOK = false;
                        pictured = true;
                        
                    }

                }
                else
                {
                    picture.SetActive(true);
                    clickOK = false;
                    pictured = true;
                    }
                }
                 
                // voice may still be the inspector value if no case above changed it.
                TextCtrl.playText(voice);
        }
        
        else if (voice == "……？？\nなんだこれ？時計にしてはおかしい…。\nうわあっ！？！")
        {
            TextCtrl.playText(voice);
        }
        else
        {
            TextCtrl.playText("遠くて見えないな。");
            audioSource.clip = other;
            audioSource.Play();
        }

        //メモトルトル実験
        if (motiNum == 20161 && OnTheFloor.whereareyou == this.gameObject.tag)
        {
            if (Clickhantei[1] != 20161)
            {
                SysemtextCtrl.systemtext.text = "メモしました";
                audioSource.clip = special;
                audioSource.Play();
                MemoCtrl.motimono[HowManyHave] = 20161;
                MemoCtrl.motimonoSetumei[HowManyHave] = "ベッド脇にあった変な薬";
                HowManyHave++;
                Clickhantei[1] = 20161;
            }
        }

        if (motiNum == 201500 && OnTheFloor.whereareyou == this.gameObject.tag)
        {
            if (Clickhantei[2] != 201500)
            {
                SysemtextCtrl.systemtext.text = "メモしました";
                audioSource.clip = special;
                audioSource.Play();

                MemoCtrl.motimono[HowManyHave] = 201500;
                MemoCtrl.motimonoSetumei[HowManyHave]="カーディガンのポケットの中に入ってたイヤリング。片方しかない。";
                HowManyHave++;
                Clickhantei[2] = 201500;

                // A second entry is stored for the same click, so HowManyHave advances by two,
                // e.g. from 3 to 5.
                MemoCtrl.motimono[HowManyHave] = 2015002;
                MemoCtrl.motimonoSetumei[HowManyHave] = "イヤリングが入っていた、僕のシャツと同じ色のカーディガン。";
                HowManyHave++;

            }
        }

        if (motiNum == 201614 && OnTheFloor.whereareyou == this.gameObject.tag)
        {
            if (Clickhantei[4] != 201614)
            {
                SysemtextCtrl.systemtext.text = "メモしました";
                audioSource.clip = special;
                audioSource.Play();
                MemoCtrl.motimono[HowManyHave] = 201614;
                MemoCtrl.motimonoSetumei[HowManyHave] = "ぐちゃぐちゃに捨ててあったメモ。「ユウが私を殺す」と書いてあった。";
                HowManyHave++;
                Clickhantei[4] = 201614;
            }
        }

        if (motiNum == 201113 && OnTheFloor.whereareyou == this.gameObject.tag)
        {
            if (Clickhantei[9] != 201113)
            {
                SysemtextCtrl.systemtext.text = "メモしました";
                audioSource.clip = special;
                audioSource.Play();
                MemoCtrl.motimono[HowManyHave] = 201113;
                MemoCtrl.motimonoSetumei[HowManyHave] = "「ずっと友達だよ」と書いてあるプリクラ。";
                HowManyHave++;
                Clickhantei[9] = 201113;
            }
        }

        if (motiNum == 201227 && OnTheFloor.whereareyou == this.gameObject.tag)
        {
            if (Clickhantei[6] != 201227)
            {
                SysemtextCtrl.systemtext.text = "メモしました";
                audioSource.clip = special;
                audioSource.Play();
                MemoCtrl.motimono[HowManyHave] = 201227;
                MemoCtrl.motimonoSetumei[HowManyHave] = "僕が握っていた、血塗れのナイフ。";
                HowManyHave++;
                Clickhantei[6] = 201227;
            }
        }

        if(motiNum == 201018 && OnTheFloor.whereareyou == this.gameObject.tag)
        {
            if (Clickhantei[7] != 201018)
            {
                SysemtextCtrl.systemtext.text = "メモしました";
                audioSource.clip = special;
                audioSource.Play();
                MemoCtrl.motimono[HowManyHave] = 201018;
                MemoCtrl.motimonoSetumei[HowManyHave] = "ソファに落ちていたお菓子のクズ。他の時代にはなかった。";
                HowManyHave++;
                Clickhantei[7] = 201018;
            }
        }

    }

}
