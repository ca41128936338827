/*
 * Runs the opening cutscene. It resets shared game state, plays a timed intro of text and a
 * blinking overlay, then steps through typed lines and short walks before saving a flag and
 * loading the "2016" scene. Update drives everything from the counter start, using a shared
 * waitTimer and WAIT_TIME: negative values run the intro, 0 to 4 the blinks, and from 6 onward
 * each step calls Speak. Speak either queues a line for the typewriter in Update or starts a walk.
 * Walks advance by themselves when the timer runs out, while lines advance on a click.
 */
using UnityEngine;
using UnityEngine.UI;

public class firstEVENT : MonoBehaviour {
    public AudioClip knifesound;

    AudioSource audioSource;
    public GameObject blink;
    private float waitTimer;
    public Animator animator;
    public Rigidbody2D rigid;
    /// <summary>
    /// Set true in Start and false in the last step before the scene change. Static fields keep
    /// their value across scene loads.
    /// </summary>
    public static bool opening;
    public Text text;
    public Text speaking;
    private bool clickwait;
    private bool speak;
    private string playText;
    private int currentIndex;
    public GameObject all;
    private bool skip;
    private bool moving;
    private int whilespeak;
    /// <summary>
    /// started is true between an opening and a closing color tag, so characters typed in between
    /// get their own color tags. skipstart and skipend track passing over the tag text itself.
    /// </summary>
    private bool started;
    private bool skipend;
    private bool skipstart;
    private int speed = 1;
    public Texture normal;
    public Texture surp;
    public Texture what;
    public Texture angry;
    public Texture smile;
    public Texture kid;
    public Texture swet;
    /// <summary>
    /// A single delay reused for intro steps, blink steps, walk durations and typing speed, and
    /// rewritten by most of them.
    /// </summary>
    private float WAIT_TIME = 1f;
    /// <summary>
    /// Step counter: -10 to -1 runs the intro text, 0 to 4 the blinks, 5 hands over to Speak, and 6
    /// to 23 are the scripted steps.
    /// </summary>
    private int start = -10;
    public RawImage img;
    private bool blinkb = true;
    public GameObject knife;
    public static bool opening_move;

    // Use this for initialization
    void Start ()
    {
        // Resets cross-scene state for a new playthrough: the three-slot arrays go to -1, the name
        // is cleared, and counters and flags take their opening values.
        SelCtrl.handan[2] = -1;     //マオ
        SelCtrl.handan[1] = -1;     //ユキ
        SelCtrl.handan[0] = -1;     //ケイ
        SyuttouCtrl.motteiku[2] = -1;   //マオ
        SyuttouCtrl.motteiku[1] = -1;   //ユキ
        SyuttouCtrl.motteiku[0] = -1;   //ケイ
        SyuttouCtrl.saibanHantei[2] = -1;       //マオ
        SyuttouCtrl.saibanHantei[1] = -1;       //ユキ
        SyuttouCtrl.saibanHantei[0] = -1;       //ケイ
        NameInput.name = string.Empty;
        butteryCtrl.timemachineNum = 6;
        SceneCtrl.Timenow = "2016";

        ClickCtrl.kagi = false;
        ClickCtrl.pictured = false;
        ClickCtrl.clickOK = true;
        // Clears 12 entries of both arrays, which needs each to hold at least 12 elements.
        for ( int i = 0; i < 12; i++ )
        {
            MemoCtrl.motimono[i] = 0;
            ClickCtrl.Clickhantei[i] = 0;
        }
        ClickCtrl.HowManyHave = 0; 

        audioSource = GetComponent<AudioSource>();
        audioSource.clip = knifesound;
        opening = true;
        blink.SetActive(true);
        knife.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {

        waitTimer += Time.deltaTime;
        // Set by walk. Once the walk's WAIT_TIME has passed, the next step runs without a click,
        // and that step usually calls walk(0, 0) to stop.
        if( moving && waitTimer > WAIT_TIME)
        {
            Debug.Log("dekiteru");
            moving = false;
            start++;
            Speak();
            waitTimer = 0;
        }

        if (speak)
        {
            int strlength = playText.Length;
            Debug.Log(waitTimer > WAIT_TIME);
            if (waitTimer > WAIT_TIME)
            {
                // The first character is a face code: '0' to '6' picks the portrait and is not
                // displayed. Any other character keeps the normal portrait and is shown. waitTimer
                // is not reset here, so the next character can follow on the next frame.
                if (currentIndex == 0)
                {
                    switch (playText[currentIndex])
                    {
                        case '0':
                            img.texture = normal;
                            break;
                        case '1':
                            img.texture = surp;
                            break;
                        case '2':
                            img.texture = what;
                            break;
                        case '3':
                            img.texture = angry;
                            break;
                        case '4':
                            img.texture = smile;
                            break;
                        case '5':
                            img.texture = kid;
                            break;
                        case '6':
                            img.texture = swet;
                            break;
                        default:
                            img.texture = normal;
                            speaking.text += playText[currentIndex];
                            break;
                    }
                    currentIndex++;
                }
                else if (currentIndex < strlength)
                {
                    // Tags are not typed. On '<', WAIT_TIME drops to 0 and the tag's characters
                    // are passed over, one per frame, until '>' sets skipend.
                    if (playText[currentIndex] != '<')
                    {
                        if (skipstart && !skipend)
                        {
                            if (playText[currentIndex] == '>')
                            {
                                skipend = true;
                            }
                        }
                        else
                        {
                            skipstart = false;
                            if (started)
                            {
                                // Each highlighted character is wrapped in its own color tags, so
                                // the partly typed Text never holds an unclosed tag. WAIT_TIME
                                // returns to 0.05 here.
                                speaking.text += "<color=#FFFF66>";
                                WAIT_TIME = 0.05f;
                            }
                            speaking.text += playText[currentIndex];
                            if (started)
                            {
                                speaking.text += "</color>";
                            }
                            if (playText[currentIndex] == '…' || playText[currentIndex] == '。' || playText[currentIndex] == '？' || playText[currentIndex] == '！' || playText[currentIndex] == '、')
                            {
                                waitTimer = -0.5f;
                            }
                            else
                            {
                                waitTimer = 0;
                            }
                        }
                        currentIndex++;
                    }
                    else if( playText[currentIndex + 6] == '=' )
                    {
                        currentIndex++;
                        WAIT_TIME = 0;
                        skipend = false;
                        skipstart = true;
                        started = true;
                    }
                    else
                    {
                        currentIndex++;
                        WAIT_TIME = 0;
                        skipend = false;
                        skipstart = true;
                        started = false;
                    }
                }
                else
                {
                    waitTimer = 0;
                    currentIndex = 0;
                    speak = false;
                    clickwait = true;
                }
            }

            // A click while typing prints the whole line and drops a leading face code. Color tags
            // stay in the string for the Text's rich text. skip stops this same click from also
            // advancing in the check below.
            if (Input.GetMouseButtonDown(0) == true)
            {
                skip = true;
                speaking.text = string.Empty;
                if (playText[0] == '0' || playText[0] == '1' || playText[0] == '2' || playText[0] == '3' || playText[0] == '4' || playText[0] == '5' || playText[0] == '6')
                {
                    for (int a = 1; a < playText.Length; a++)
                    {
                        speaking.text += playText[a];
                    }
                } 
                else {
                    speaking.text = playText;
                }
                skipend = false;
                skipstart = false;
                started = false;
                currentIndex = 0;
                speak = false;
                clickwait = true;
                whilespeak = 0;
            }

        }

        // clickwait is set only once a line is complete, so clicks during the intro, the blinks or
        // the walks do nothing.
        if (Input.GetMouseButtonDown(0) == true && clickwait)
        {
            if (skip)
            {
                skip = false;
            }
            else
            {
                start++;
                clickwait = false;
                Speak();
            }

        }

        // One intro step per WAIT_TIME (1 s at first), showing or clearing the text on some steps.
        // At -1 the delay becomes 0.5 s for the blinks.
        if (start < 0 && waitTimer > WAIT_TIME)
        {
            if (start == -9)
            {
                text.text = "ユウ…";
            }
            if (start == -8)
            {
                text.text = string.Empty;
            }
            if (start == -7)
            {
                text.text = "…ユウ……";
            }
            if (start == -6)
            {
                text.text = string.Empty;
            }
            if (start == -3)
            {
                text.text = "大好き……";
            }
            if( start == -1 )
            {
                WAIT_TIME = 0.5f;
            }
            start++;
            waitTimer = 0;
        }

        // Each blink step lowers WAIT_TIME by 0.1 and then toggles the overlay. The waits run 0.5,
        // 0.4, 0.3, 0.2 and 0.1 s, and after five toggles from shown the overlay ends hidden.
        if (start >= 0 && start < 5 && waitTimer > WAIT_TIME)
        {
            ClickCtrl.clickOK = false;
            WAIT_TIME -= 0.1f;
            if ( blinkb == true)
            {
                blink.SetActive(false);
                waitTimer = 0;
                blinkb = false;
            }
            else
            {
                blink.SetActive(true);
                waitTimer = 0;
                blinkb = true;
            }
            start++;
        }

        // Reached in the same frame as the last blink, since start has just become 5. It moves to
        // step 6 and starts the scripted sequence.
        if ( start == 5 )
        {
            text.text = string.Empty;
            blink.SetActive(false);
            start++;
            Speak();
        }
    }

    void Speak()
    {
        all.SetActive(true);
        if (start == 6)
        {
            WAIT_TIME = 0.3f;
            text.text = string.Empty;
            speaking.text = string.Empty;
            speak = true;
            playText = "ん……？";
        }

        // Both walk values are non-zero, so moving is set and Update runs step 8 after 1.5 s
        // without a click. Step 8 then calls walk(0, 0).
        if ( start == 7 )
        {
            WAIT_TIME = 1.5f;
            walk(-0.1f, -0.1f);
        }
        if (start == 8)
        {
            walk(0f, 0f);
            speak = true;
            WAIT_TIME = 0.3f;
            speaking.text = string.Empty;
            playText = "2…ここは……？";
        }
        if (start == 9)
        {
            WAIT_TIME = 1f;
            walk(0.1f, 0.1f);
        }
        if (start == 10)
        {
            walk(0f, 0f);
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "僕……寝てた？\n……寝る前のこと、何も思い出せない……。";
        }
        if (start == 11)
        {
            walk(0f, 0f);
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "2………いや…寝る前どころか……何も……<color=#FFFF66>何も思い出せない</color>……。";
        }
        if (start == 12)
        {
            walk(0f, 0f);
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "2どうして僕がここにいるのかも……\n僕の名前も…年も……なんにも…";
        }
        if( start == 13 )
        {
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "ん？なんだこれ……うわっ！！";
        }
        // Plays the knife clip assigned in Start and shows the knife object together with this
        // line.
        if( start == 14 )
        {
            audioSource.Play();
            knife.SetActive(true);
            speak = true;
            WAIT_TIME = 0.3f;
            speaking.text = string.Empty;
            playText = "1ナ……<color=#FFFF66>ナイフ</color>！！";
        }
        if( start == 15 )
        {
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "1しかも血がべっとりと付いてる……！！";
        }
        if( start == 16 )
        {
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "6どうして僕がこんなモノを…！？\nと…とにかくここから逃げないと……";
        }
        if( start == 17 )
        {
            WAIT_TIME = 2f;
            walk(-0.5f, -0.01f);
        }
        if( start == 18 )
        {
            speak = true;
            walk(0f, 0f);
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "1う　うわ！！\n死……死体！！！";
        }
        if( start == 19 )
        {
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "6胸…貫通してる……\nこれ……もしかして僕が……！？";
        }
        if( start == 20 )
        {
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "5何も思い出せないけど……\n目がさめる直前……\nこの子が…僕に呼びかけていた気がする……";
        }
        if( start == 21 )
        {
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "6じゃあ僕は…\n追いすがるこの子を<color=#FFFF66>刺し殺した</color>ってことか…！？";
        }
        if( start == 22 )
        {
            speak = true;
            WAIT_TIME = 0.05f;
            speaking.text = string.Empty;
            playText = "5と…とにかく…\n<color=#FFFF66>真犯人の証拠</color>を見つけて……\nそれから警察に行こう……！！";
        }
        // Restores clicking, sets flags and a player position in other classes' static fields,
        // stores 1 under "firstevent" in PlayerPrefs and loads the "2016" scene.
        if( start == 23)
        {
            ClickCtrl.clickOK = true;
            TextCtrl.clicked2 = false;
            TextCtrl.clicked3 = false;
            TypeCtrl.clicked4 = true;
            TextCtrl.clickwait = false;
            TextCtrl.clicked = false;
            opening = false;
            mitaCtrl.mita = true;
            PlayerCtrl.posL = new Vector3(0.694f, 0.271f, 0.999f );
            SceneCtrl.moving_time = true;
            opening_move = true;
            PlayerPrefs.SetInt("firstevent", 1);
            Application.LoadLevel("2016");
        }
    }

    /// <summary>
    /// Sets both animator parameters and the velocity to (h, w) * speed, so walk(-0.5f, -0.01f)
    /// gives (-0.5, -0.01). Only a call with both values non-zero marks a walk and restarts the
    /// timer, while walk(0, 0) just stops.
    /// </summary>
    void walk(float h, float w)
    {
        if( h!=0 && w != 0)
        {
            moving = true;
            waitTimer = 0;
        }
        animator.SetFloat("walkhantei", h);
        animator.SetFloat("walkmaehantei", w);
        rigid.velocity = new Vector2(h, w) * speed;
    }


}
