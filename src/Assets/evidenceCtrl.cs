/*
 * Plays one of three scripted testimonies as typewriter dialogue, chosen by the static
 * omakeClicked.speak, then loads the "evidence" scene. Start sets the portrait texture and calls
 * kei1, mao2 or yuki3. Each of these clears the Text and, for the current i, queues one line in
 * playText and sets speak. Update reveals playText a character at a time, then waits for a click
 * that increments i and calls Start again, so Start runs once for every line. i stays -1 until a
 * first click swaps the place object for the dialogue panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class evidenceCtrl : MonoBehaviour {
    /// <summary>
    /// Portrait textures: a goes with kei1 (speak == 2), b with mao2 (speak == 1) and c with yuki3
    /// (any other value).
    /// </summary>
    public Texture a;
    public Texture b;
    public Texture c;
    /// <summary>
    /// Index of the line being shown. At -1 no dialogue method has a matching branch, so the
    /// automatic first Start call only sets the portrait.
    /// </summary>
    private int i = -1;
    public RawImage img;
    public GameObject all;
    public GameObject place;
    public Text speaking;
    private bool speak;
    private string playText;
    private int currentIndex;
    private float WAIT_TIME = 0.03f;
    private float waitTimer;
    /// <summary>
    /// clickwait means the line is fully shown and the next click advances i. skip marks that the
    /// click which finished the line early has already been used.
    /// </summary>
    private bool clickwait;
    private bool skip;

	// Use this for initialization
	void Start () {
       // Unity calls Start once on load with i == -1, and Update calls it again after every
       // increment of i, so the texture is reassigned and the chosen method rerun for each line.
       if( omakeClicked.speak == 2 )
        {
            img.texture = a;
            kei1();
        }
       else if( omakeClicked.speak == 1 )
        {
            img.texture = b;
            mao2();
        }
       else
        {
            img.texture = c;
            yuki3();
        }
	}

    void yuki3()
    {
        // Cleared first so that Update appends to an empty Text. currentIndex was already reset to
        // 0 when the previous line finished or was skipped.
        speaking.text = string.Empty;

        // Each branch only queues text, and the typing happens in Update. Lines run for i from 0
        // to 14, and i == 15 leaves speak false and changes the scene.
        if( i == 0 )
        {
            speak = true;
            playText = "アキが死んだことについては別に驚くような事じゃないですね。";
        }
        else if( i == 1 )
        {
            speak = true;
            playText = "２０１６年に死ぬってことは聞いていましたし。…え？";
        }
        else if( i == 2 )
        {
            speak = true;
            playText = "別に笑ってませんよ。ただ本当にやったんだって感心しただけです。";
        }
        else if( i == 3 )
        {
            speak = true;
            playText = "でも……アキは皆が思ってるよりまともじゃないですよ。怖いですよアキは。";
        }
        else if( i == 4 )
        {
            speak = true;
            playText = "映画に行ったときに…アキ、言っていたんです。「これでユウ君は毎日私を思い出すんだ」って。笑いながら。";
        }
        else if( i == 5 )
        {
            speak = true;
            playText = "…ユウが殺したようにみせかけた理由？";
        }
        else if( i == 6 )
        {
            speak = true;
            playText = "そんなの簡単ですよ。";
        }
        else if( i == 7 )
        {
            speak = true;
            playText = "ユウが刑務所に入れば、彼は「どうしてボクはここにいるんだろう？」と自問自答し、毎日彼女のことを考える……。";
        }
        else if( i == 8 )
        {
            speak = true;
            playText = "彼に、一生残る傷を残す…そうなるわけですから。";
        }
        else if( i == 9 )
        {
            speak = true;
            playText = "アキからそう聞いたわけじゃないですが…きっとそう考えて、この犯罪を犯したんだと思います。";
        }
        else if( i == 10 )
        {
            speak = true;
            playText = "私にはわかるんです。アキのそういう所にすごく惹かれてましたから。";
        }
        else if( i == 11 )
        {
            speak = true;
            playText = "でも……ユウは気がついてしまったんですよね。";
        }
        else if( i == 12 )
        {
            speak = true;
            playText = "……もちろん、そうでなければあなたにこんなにペラペラ喋っていませんよ。";
        }
        else if( i == 13 )
        {
            speak = true;
            playText = "ただ…。";
        }
        else if( i == 14 )
        {
            speak = true;
            playText = "…残念です…アキの計画は駄目になってしまったんですから….。";
        }
        else if( i == 15 )
        {
            Application.LoadLevel("evidence");
        }
    }

    /// <summary>
    /// Same pattern as yuki3 with 17 lines: i from 0 to 16 queues text, and i == 17 loads the
    /// "evidence" scene.
    /// </summary>
    private void mao2()
    {
        speaking.text = string.Empty;

        if( i == 0 )
        {
            speak = true;
            playText = "アキはユウ君のせいで死んだんです。";
        }
        else if( i == 1 )
        {
            speak = true;
            playText = "直接殺してなくても…ユウ君が元凶だと、私は思います。";
        }
        else if( i == 2 )
        {
            speak = true;
            playText = "…そうです、私とアキとユウ君は中学が同じで…よく相談を受けていました。";
        }
        else if( i == 3 )
        {
            speak = true;
            playText = "…好きも嫌いもユウ君には意味ないんだってアキは悲しそうに…";
        }
        else if( i == 4 )
        {
            speak = true;
            playText = "…ぐすっ…";
        }
        else if( i == 5 )
        {
            speak = true;
            playText = "…すいません……本当にかわいそうで…。";
        }
        else if( i == 6 )
        {
            speak = true;
            playText = "イヤリングをプレゼントされて…アキはとっても喜んでいました。いつも付けてて…。";
        }
        else if( i == 7 )
        {
            speak = true;
            playText = "…ユウ君はあげたことすら覚えていなかったみたいですけど…。";
        }
        else if( i == 8 )
        {
            speak = true;
            playText = "高校に入ってからも頻繁に会っていました。";
        }
        else if( i == 9 )
        {
            speak = true;
            playText = "ああ、この写真…なつかしいな…。";
        }
        else if( i == 10 )
        {
            speak = true;
            playText = "この右側の二つ結びが私で左のショートカットの子がアキです。私達二人とも花が好きで…え？";
        }
        else if( i == 11 )
        {
            speak = true;
            playText = "髪ですか？";
        }
        else if( i == 12 )
        {
            speak = true;
            playText = "…アキが髪を伸ばしたのは高2の冬頃からだったと思います。";
        }
        else if( i == 13 )
        {
            speak = true;
            playText = "それまではずっとショートカットで…そうです。ユウ君が思い出しやすいからって。";
        }
        else if( i == 14 )
        {
            speak = true;
            playText = "でももうその必要はないからって言っていました。";
        }
        else if( i == 15 )
        {
            speak = true;
            playText = "その時は何のことだか分からなかったけど、もしかしてユウ君に思い出してもらえるような方法が他に見つかったからかなって…。";
        }
        else if( i == 16 )
        {
            speak = true;
            playText = "………アキ…。";
        }
        else if( i == 17 )
        {
            Application.LoadLevel("evidence");
        }
    }

    /// <summary>
    /// Same pattern with 14 lines: i from 0 to 13 queues text, and i == 14 loads the "evidence"
    /// scene.
    /// </summary>
    private void kei1()
    {
        speaking.text = string.Empty;

        if ( i == 0 )
        {
            speak = true;
            playText = "僕とアキは従兄弟で…仲は良かったです。";
        }
        else if( i == 1 )
        {
            speak = true;
            playText = "高校も同じで、よく一緒に勉強していました。ケイ兄ちゃんって慕ってくれて…。";
        }
        else if (i == 2 )
        {
            speak = true;
            playText = "それで彼…ユウ君は記憶喪失というか…その、ええとなんていったっけ…。";
        }
        else if (i == 3 )
        {
            speak = true;
            playText = "…ああそれだ、その、前向性健忘症という病気らしくて。数日間しか記憶がもたないみたいなんです。";
        }
        else if (i == 4 )
        {
            speak = true;
            playText = "僕も初めてアキから紹介されたときはびっくりして…本当にあるんだなって。それから会うたびに自己紹介していましたね。";
        }
        else if (i == 5 )
        {
            speak = true;
            playText = "…ええ、今会っても僕のことは覚えてないと思います。";
        }
        else if (i == 6 )
        {
            speak = true;
            playText = "…あっ、それは違います。";
        }
        else if (i == 7 )
        {
            speak = true;
            playText = "彼がその病気になったのは確か..中2？だってアキが言っていたと思います。";
        }
        else if (i == 8 )
        {
            speak = true;
            playText = "アキはその時タイムマシンがどうとか…そうです。元々タイムマシンはユウ君の持ち物で、アキはタイムマシンをユウ君が使いすぎたせいで記憶障害になったんだと言っていました。";
        }
        else if (i == 9 )
        {
            speak = true;
            playText = "…いえ、他に知っていることは…。はい、すみません。";
        }
        else if (i == 10 )
        {
            speak = true;
            playText = "ユウ君はきっと…記憶障害のこともあって情緒不安定だったんでしょうね…。";
        }
        else if (i == 11 )
        {
            speak = true;
            playText = "僕がもっと…アキに目を配っていればこんなことには……。";
        }
        else if (i == 12 )
        {
            speak = true;
            playText = "……もう済んだことに何っても仕方ないですね。";
        }
        else if (i == 13 )
        {
            speak = true;
            playText = "…失礼します。……弁護士さんも、頑張ってください……。";
        }
        else if (i == 14 )
        {
            Application.LoadLevel("evidence");
        }
    }

    // Update is called once per frame
    void Update () {
       if(Input.GetMouseButtonDown(0)==true && i==-1)
        {
            place.SetActive(false);
            all.SetActive(true);
            i++;
            Start();
            return;
        }

        if (speak)
        {
            // At most one character is revealed per frame, so at low frame rates the text is
            // slower than WAIT_TIME suggests.
            waitTimer += Time.deltaTime;
            int strlength = playText.Length;

            if (waitTimer > WAIT_TIME)
            {
                if (currentIndex < strlength)
                {
                    Debug.Log(strlength);
                    speaking.text += playText[currentIndex];
                    // After an ellipsis, full stop, question mark, exclamation mark or comma the
                    // timer restarts at -0.5, so the next character waits about 0.53 s (0.5 +
                    // 0.03) instead of 0.03 s.
                    if( playText[currentIndex] == '…' || playText[currentIndex] == '。'  || playText[currentIndex] == '？' || playText[currentIndex] == '！' || playText[currentIndex] == '、')
                    {
                        waitTimer = -0.5f;
                    }
                    else
                    {
                        waitTimer = 0;
                    }
                    currentIndex++;
                }
                else
                {
                    waitTimer = 0;
                    currentIndex = 0;
                    speak = false;
                    clickwait = true;
                }
            }

            // A click while typing shows the whole line at once. skip is needed because the check
            // below runs in this same frame with clickwait now true, and without it this click
            // would also advance i.
            if( Input.GetMouseButtonDown(0) == true )
            {
                speaking.text = playText;
                currentIndex = 0;
                speak = false;
                clickwait = true;
                skip = true;
            }

        }

        // When skip is set, the click that cut the typing short only clears it, so a further click
        // is needed to advance. That click increments i and reruns Start, which changes scene
        // after the last line.
        if (Input.GetMouseButtonDown(0) == true && clickwait)
        {
            if( skip )
            {
                skip = false;
            }
            else
            {
                clickwait = false;
                i++;
                Start();
            }
          
        }
    }
}
