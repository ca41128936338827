/*
 * Runs a scripted courtroom dialogue: two counters pick the current line, and Update reveals it
 * one character at a time. `count` selects the phase: -2 waits for a first click, -1 is the intro,
 * 0 to 2 are the three evidence slots read from SyuttouCtrl.saibanHantei, 3 is testimony, 4 is new
 * evidence, 5 is the judgement, 6 is the ending and 7 is the fade-out. `count2` indexes the line
 * within a phase, and each line sets the portrait, stores `playText` and sets `speak`. When a
 * phase runs past its last case, its default resets count2, advances count and re-enters Start.
 * The outcome is kept in clearhantei and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class saibanctrl : MonoBehaviour {

	private int i=-1;
	private AudioSource audioSource;
	/// <summary>
	/// Seconds between revealed characters. Punctuation drops the timer to -0.5, so the next
	/// character waits about 0.53 s instead of 0.03 s.
	/// </summary>
	private float WAIT_TIME = 0.03f;
	
	/// <summary>
	/// Time since the last revealed character. It can be negative after punctuation.
	/// </summary>
	private float waitTimer;
	/// <summary>
	/// Index of the next character of playText to append. It returns to 0 when a line finishes or
	/// is skipped, so the next line starts from its beginning.
	/// </summary>
	private int currentIndex;
	/// <summary>
	/// Textures swapped into img line by line to show who is speaking.
	/// </summary>
	public Texture a;
	public Texture b;
	public Texture c;
	public RawImage img;
	public GameObject all;
	public GameObject place;
	public Text speaking;
	/// <summary>
	/// Phase counter. Starting at -2 makes Start only reset the fade flag, and Update then waits
	/// for a click before the intro.
	/// </summary>
	int  count=-2;
	bool speak=false; 
	//true：文字の表示中
	string playText;
	//入力した文章
	bool clickwait;
	/// <summary>
	/// Shared across instances, with three slots. Every ending sets slot 2, the middle and best
	/// endings also set slot 1, and only the best ending sets slot 0. Each slot is written to
	/// PlayerPrefs as clear1..clear3.
	/// </summary>
	public static int[] clearhantei=new int[3];
	
	//クリアしたかの判定。数字が1ならすでにクリア済。0ならまだ。
	public GameObject blackout;
	/// <summary>
	/// Absorbs the click that cut a reveal short. Without it, the same click would also reach the
	/// advance check in the same frame and skip a line unseen.
	/// </summary>
	bool skip;
	public Text mozi;
	/// <summary>
	/// Line index within the current phase. Every phase method's default case sets it back to 0.
	/// </summary>
	int count2=0;
	public GameObject fadeoutt;
	/// <summary>
	/// Shared flag: cleared on the first Start and raised in phase 7.
	/// </summary>
	public static bool fadeout=false;
	/// <summary>
	/// Counts evidence slots whose code matched no case. A value of 3 means no slot matched, and
	/// the testimony opening changes.
	/// </summary>
	int nannnimo=0;
	/// <summary>
	/// These three flags are set only when the matching evidence is presented in phases 0–2. Phase
	/// 4 reads them to decide which lines to skip.
	/// </summary>
	bool kamiHave=false;
	bool timemHave=false;
	bool knifeHave=false;
	
	
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource>();
		
		if(count==-2){fadeout=false;}
		else if(count==-1){
			// Entering the intro stops any audio on this object and clears the text box before the
			// first line.
			audioSource.Stop();
			speaking.text = string.Empty;
			all.SetActive(true);
			go();
		}
		else if(count<3){
			// Each slot's code selects an evidence dialogue. An unmatched code falls to default,
			// which moves to the next slot without a click. For example, if slot 1 is unmatched,
			// count becomes 2, nannnimo rises by 1, and Start handles slot 2 immediately.
			switch(SyuttouCtrl.saibanHantei[count]){
			case 201613:
				pic();
				break;
			case 201614:
				memo();
				break;
			case 20161:
				medi();
				break;
			case 201500:
				ear();
				break;
			case 201113:
				puri();
				break;
			case 201227:
				knife();
				knifeHave=true;
				break;
			case 201018:
				kuzu();
				break;
			case 201626:
				timem();
				timemHave=true;
				break;
			case 1000:
				hair();
				kamiHave=true;
				break;
			case 2015002:
				kardi();
				break;
			default:
				count++;
				nannnimo++;
				Start();
				break;
			}
		}
		else if(count==3){
			syougen();
		}
		else if(count==4){
			sinn();
		}
		else if(count==5){
			// Judgement uses three tiers. Best needs the entered name to equal this exact string
			// and all three handan entries to be 1. Middle needs any one of those four tests.
			// Otherwise the worst tier applies. Example: a different name with handan[1]==1 gives
			// the middle tier.
			if(NameInput.name=="アキ" && SelCtrl.handan[1]==1 && SelCtrl.handan[2]==1 && SelCtrl.handan[0]==1){
				img.texture=a;
				speak=true;
				speaking.text=string.Empty;
				playText="君の主張は一貫してい、その裏付けもあります。よって…";
			}
			
			else if(NameInput.name=="アキ" || SelCtrl.handan[1]==1 || SelCtrl.handan[2]==1 || SelCtrl.handan[0]==1){
				img.texture=a;
				speak=true;
				speaking.text=string.Empty;
				playText="君の主張は筋が通る部分もあるものの、不透明な部分も多く見受けられます。よって…";
			}
			
			else{
				img.texture=a;
				speak=true;
				speaking.text=string.Empty;
				playText="君の主張は荒唐無稽で、一切受け入れられるものではありません。よって…";
			}
		}
		else if(count==6){
			// The ending repeats the same three-way test as phase 5, so the verdict label and
			// dialogue match the judgement just given.
			blackout.SetActive(true);
			if(NameInput.name=="アキ" && SelCtrl.handan[1]==1 && SelCtrl.handan[2]==1 && SelCtrl.handan[0]==1){
				mozi.text="無罪釈放";
				clearhantei[0]=1;
				clearhantei[1]=1;
				clearhantei[2]=1;
				// Start re-runs for every ending line, so these PlayerPrefs writes repeat with the
				// same values on each click.
				PlayerPrefs.SetInt("clear1",clearhantei[0]);
				PlayerPrefs.SetInt("clear2",clearhantei[1]);
				PlayerPrefs.SetInt("clear3",clearhantei[2]);
				
				switch(count2){
				case 0:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="……アキだ。アキがやったんだ。2015年のアキが、2016年のアキを殺したんだ……！";
					break;
				case 1:
					img.texture=a;
					speak=true;
					speaking.text=string.Empty;
					playText="おおよそ信じられませんが、証拠を見る限りその可能性が高いでしょう。とりあえずは……ユウさん。無罪放免です。";
					break;
				case 2:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="…でも、アキは、どうしてこんな自殺を……。それに、どうして僕に罪を着せようとしたんだ……？";
					break;
				case 3:
					img.texture=a;
					speak=true;
					speaking.text=string.Empty;
					playText="……死者の考えることを推察しても、出口はないですよ。";
					break;
				case 4:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="………そうですね。";
					break;
				case 5:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="……でも、僕は、これからは…きっと、アキのことだけは忘れないと思います。";
					break;
				case 6:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="それが、弔いになるかどうかはわからないけれど……。";
					break;
				case 7:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="……アキ……。";
					break;
				default:
					count2=0;
					count++;
					Start();
					break;
				}
			}
			
			else if(NameInput.name=="アキ" || SelCtrl.handan[1]==1 || SelCtrl.handan[2]==1 || SelCtrl.handan[0]==1){
				mozi.text="監視下釈放";
				// The middle tier sets only slots 1 and 2. Slot 0 keeps whatever value it already
				// had.
				clearhantei[1]=1;
				clearhantei[2]=1;
				PlayerPrefs.SetInt("clear2",clearhantei[1]);
				PlayerPrefs.SetInt("clear3",clearhantei[2]);
				switch(count2){
				case 0:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="こ……これで……一応は…大丈夫…なのか……？";
					break;
				case 1:
					img.texture=a;
					speak=true;
					speaking.text=string.Empty;
					playText="君の嫌疑は完全に晴れたわけではありません。……これから、長い間、真犯人を探すために苦しむことになるでしょうが…とりあえず、おめでとうございます。";
					break;
				case 2:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="……はい！ありがとうございます……！";
					break;
				case 3:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="……僕は、真犯人のことは、絶対に許しません。いつか……いつか絶対、突き止めて見せます！";
					break;
				default:
					count2=0;
					count++;
					Start();
					break;
				}
			}
			
			else{
				mozi.text="逮捕";
				// The worst tier sets only slot 2.
				clearhantei[2]=1;
				PlayerPrefs.SetInt("clear3",clearhantei[2]);
				switch(count2){
				case 0:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="………そんな……。僕が……僕がやっていたっていうのか？";
					break;
				case 1:
					img.texture=a;
					speak=true;
					speaking.text=string.Empty;
					playText="…記憶のない君には荷が重いかもしれませんが、罪はきちんと償ってください。";
					break;
				case 2:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="……はい。……僕がアキを殺したなんて信じられないけど……。……でも、そうなんですよね。";
					break;
				case 3:
					img.texture=b;
					speak=true;
					speaking.text=string.Empty;
					playText="僕、アキのことだけは、毎日思い出します。それが、償いになるかはわからないけれど……。";
					break;
				default:
					count2=0;
					count++;
					Start();
					break;
				}}
		}
		else if(count==7){
			// Phase 7 sets no text and does not set `speak`, so Update has nothing more to reveal
			// or advance.
			fadeout=true;
			fadeoutt.SetActive(true);
		}
	}
	void syougen(){
		Debug.Log(NameInput.name);
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			// A value of 3 means none of the three evidence codes matched, so the opening line
			// admits there is no evidence.
			if(nannnimo==3){
				playText="しょ、証拠は無いですけど！でも僕じゃないんです！それで…真犯人は…。";
			}
			else{
				playText="そ、それで…その…僕は…真犯人は…！";
			}
			break;
		case 1:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			// An empty name, like any name not listed below, gets the same "don't know" line.
			if(NameInput.name==""){
				playText="真犯人は…わからないですけど…でも…僕じゃないんです…！";
			}
			else if(NameInput.name=="アキ"){
				playText="真犯人は…アキだと思うんです！！";
			}
			else if(NameInput.name=="ユウ" || NameInput.name=="僕" || NameInput.name=="自分"){
				playText="……僕だと思うんです……。";
			}
			else if(NameInput.name=="ケイ" || NameInput.name=="ユキ" || NameInput.name=="マオ" ){
				// For these three names, the name itself is placed into the line.
				playText=NameInput.name+"だと、思うんです……。";
			}
			else{
				playText="真犯人は…わからないですけど…でも…僕じゃないんです…！";
			}
			break;
		case 2:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="……なるほど。それでーー";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void sinn(){
		
		switch(count2){
		case 0:
			img.texture=c;
			speak=true;
			speaking.text=string.Empty;
			playText="刑事！女の死体と…変な機械を確認しましたっ！！";
			break;
		case 1:
			img.texture=c;
			speak=true;
			speaking.text=string.Empty;
			// When the flag is false, count2 is advanced and Start re-enters sinn at once, so the
			// line is skipped without a click. Example: with no hair and no time-machine evidence,
			// case 1 falls to case 2, which falls to case 3.
			if(kamiHave)
				playText="死体に付着していた髪の毛のDNAが……被害者のものと一致したそうですっ！";
			else{
				count2++;
				Start();
			}
			break;
		case 2:
			img.texture=c;
			speak=true;
			speaking.text=string.Empty;
			if(timemHave)
				playText="タイムマシンが…タイムトラベルをすることが検証できました！";
			else{
				count2++;
				Start();
			}
			break;
		case 3:
			img.texture=c;
			speak=true;
			speaking.text=string.Empty;
			if(knifeHave)
				playText="指紋っ取れました！！出たのは…被害者のアキさんの指紋と…ユウさんの指紋のみです！！";
			else{
				count2++;
				Start();
			}
			break;
		case 4:
			img.texture=c;
			speak=true;
			speaking.text=string.Empty;
			// This line appears only for these three names. The extra sentence is added only when
			// the time-machine evidence was presented.
			if(NameInput.name=="ケイ" || NameInput.name=="ユキ" || NameInput.name=="マオ" ){
				playText=NameInput.name+"さんのアリバイが取れましたっ！！";
				// Appends rather than replaces, so the alibi sentence stays at the front.
				if(timemHave){
					playText+="タイムマシンを使用していないのも確証済みですっ！！";
				}
			}
			else{
				count2++;
				Start();
			}
			break;
		case 5:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="……新たな証拠が出てきましたな。";
			break;
		case 6:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="さて、ユウさん……。新たな証拠と…君の証言。両方合わせていろいろ考えてみましょう。";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void medi(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="彼女の部屋に…く、薬です。薬があって……重要な証拠だと思うんです！";
			break;
		case 1:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="この薬は…、ベッドサイドにあったものです！\n多分、僕は…これを飲まされたんだと思います。";
			break;
		case 2:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="なるほど……。でも、容疑者に薬を飲ませて殺害した、とも考えられますな。";
			break;
		case 3:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="そんな……！僕、そんなことしていません！……多分……。";
			break;
		case 4:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="…記憶が無いとは、難儀なことですな。";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	void pic(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="彼女の部屋に…写真…写真があって、重要な証拠だと思うんです。";
			break;
		case 1:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="その写真には、男……、多分、ケイが写っているんです！";
			break;
		case 2:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="あなたはこの人が真犯人だと？";
			break;
		case 3:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			if(NameInput.name=="ケイ"){
				playText="そうです！";
			}
			else{
				playText="……そういうわけではないですが……。";
			}
			break;
		case 4:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			if(NameInput.name=="ケイ"){
				playText="なるほど……。確かに、それもありえますな。";
			}
			else{
				playText="……カッコいいブロマイドを持ち歩きたい気持ちはわかりますが、関係のない証拠品について証言させないでほしいですなっ。";
			}
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void ear(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speaking.text=string.Empty;
			playText="彼女の部屋に…イヤリングが……、重要な証拠だと思うんです。";
			speak=true;
			break;
		case 1:
			img.texture=b;
			speaking.text=string.Empty;
			playText="これは……過去のあの部屋で見つけたものなんです！";
			// handan[0]==1 appends to the base sentence, while values 2 to 5 replace it. Any other
			// value keeps the base sentence alone.
			if(SelCtrl.handan[0]==1){
				playText+="でも…外出をしていた彼女の部屋にこれがあるはずはないんです！";
			}
			else if(SelCtrl.handan[0]==2){
				playText="このイヤリングは僕のアリバイを証明してくれるんです！";
			}
			else if(SelCtrl.handan[0]==3){
				playText="アキが僕のことを好きだった証拠です！";
			}
			else if(SelCtrl.handan[0]==4){
				playText="僕には記憶がないけど…僕がアキを好きだった証拠です！";
			}
			else if(SelCtrl.handan[0]==5){
				playText="……まあ、それは特に関係のない証拠品です。";
			}
			speak=true;
			break;
		case 2:
			img.texture=a;
			speaking.text=string.Empty;
			playText="…なるほど。";
			// Same split as case 1: only value 1 appends after "…なるほど。", and values 2 to 5 replace
			// it.
			if(SelCtrl.handan[0]==1){
				playText+="たしかにそれは…奇妙、といえるかもしれませんなあ。";
			}
			else if(SelCtrl.handan[0]==2){
				playText="アリバイ、ですかっ？……本官にはちょっとわかりかねますが…。";
			}
			else if(SelCtrl.handan[0]==3){
				playText="被害者があなたのことを好きで……そして、痴情のもつれでの殺人。よくあり筋書きですな。";
			}
			else if(SelCtrl.handan[0]==4){
				playText="……だから、殺していないと？甘い。甘いですなあ。オトナの恋愛はそんな単純にはいきませんとも。そう、例えば、痴情のもつれでの殺人。よくあり筋書きですな。";
			}
			else if(SelCtrl.handan[0]==5){
				playText="そうなんですかっ？重要そうですがなあ。";
			}
			speak=true;
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void memo(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="彼女の部屋に…ぐちゃぐちゃに捨てられたメモがあって…。";
			break;
		case 1:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="…僕がアキを殺すって書いてあったんです。";
			break;
		case 2:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="それで？君は、そのメモを見てどう思ったんです？";
			break;
		case 3:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			if(NameInput.name=="ユウ" || NameInput.name=="僕" || NameInput.name=="自分"){
				playText="僕が殺したんだと、そう思いました。";
			}
			else if(NameInput.name=="ケイ" || NameInput.name=="ユキ" || NameInput.name=="マオ"){
				playText=NameInput.name+"が……僕を殺したように見せかけるための工作だと思いました。";
			}
			else{
				playText="誰かが……僕を殺したように見せかけるための工作だと思いました。";
			}
			break;
		case 4:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			if(NameInput.name=="ユウ" || NameInput.name=="僕" || NameInput.name=="自分"){
				playText="それは、自供ということでよろしいですかなっ？";
			}
			else{
				playText="…なるほど。あくまで無罪を主張するわけですな。";
			}
			break;
		case 5:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			if(NameInput.name=="ユウ" || NameInput.name=="僕" || NameInput.name=="自分"){
				playText="………。";
			}
			else{
				playText="当たり前です。";
			}
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void puri(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="彼女の部屋に…プリクラがあったんです！…これは、重要な証拠です！";
			break;
		case 1:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="なるほど。君の無実を証明してくれるんですか？";
			break;
		case 2:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="えっと…その…。彼女が友情に厚い人間ってことを……。";
			break;
		case 3:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="……そうですか。";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void knife(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="僕が起きたら…僕は…凶器を握っていたんです。でも、真犯人の指紋も残っているはずです！";
			break;
		case 1:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="なるほど。調べてみましょう。君の指紋も取らせてもらいますね。";
			break;
		case 2:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="もちろんです。";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void kuzu(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="彼女の部屋に、お菓子のクズがあったんです。これは、2010年のソファにあったんです！";
			break;
		case 1:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="これは……なんの証拠品ですか？";
			break;
		case 2:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="2010年当時のアキは、汚れに無頓着だった…という新事実がわかりました！";
			break;
		case 3:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="………………………。";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void timem(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="彼女の部屋には…タイムマシンがあったんです。これは…重要な証拠だと思います。";
			break;
		case 1:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			// handan[1]==5 takes the alternate line here and again in cases 2 to 4. Other values
			// fall to the default wording.
			if(SelCtrl.handan[1]==5){
				playText="でも…そのタイムマシンはただの時計なんです！";
			}
			else
				playText="僕は…この機械でタイムトラベルをしたんです！";
			break;
		case 2:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			if(SelCtrl.handan[1]!=5)
				playText="……なるほど。にわかには信じられませんが……。他の刑事に検証してもらいましょう。…それで？";
			else
				playText="…はあ。タイムトラベル型の時計ということですか。…それで？";
			break;
		case 3:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			// handan[1] values 2 and 4 give identical lines. A value outside 1 to 5 leaves the
			// previous playText unchanged while speaking is still cleared and replayed.
			if(SelCtrl.handan[1]==1){
				playText="この機械は……アキを殺害するときに…誰かが使用したんです！";
			}
			else if(SelCtrl.handan[1]==2){
				playText="この機械は……アキを殺害するときには…使用されていません！";
			}
			else if(SelCtrl.handan[1]==3){
				playText="この機械は、アキが殺されたことに関係があるはずです！";
			}
			else if(SelCtrl.handan[1]==4){
				playText="この機械は……アキを殺害するときには…使用されていません！";
			}
			else if(SelCtrl.handan[1]==5){
				playText="僕は…ずっと幻覚を見ていたんです！タイムトラベルをする幻覚を……。";
			}
			break;
		case 4:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			if(SelCtrl.handan[1]==1){
				playText="なるほど。確かにタイムマシンを使用できればアリバイが一気にわからなくなりますな。";
			}
			else if(SelCtrl.handan[1]==2){
				playText="使用されていない？ならどうしてもってきたんです…？…まあいいでしょう。";
			}
			else if(SelCtrl.handan[1]==3){
				playText="関係、関係……。たしかにこれほどの貴重品、トラブルの元になったでしょうね。";
			}
			else if(SelCtrl.handan[1]==4){
				playText="使用されていない？ならどうしてもってきたんです…？…まあいいでしょう。";
			}
			else if(SelCtrl.handan[1]==5){
				playText="幻覚？頭大丈夫ですか？……殺したことも、幻覚だ、と仰る気ですか？";
			}
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void hair(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="髪の毛が…死体にひっついていて……。重要な証拠だと思います。";
			break;
		case 1:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="この髪の毛は、";
			// handan[2] selects the name inserted between the two fixed halves. An unmatched value
			// produces the sentence with no name in it.
			if(SelCtrl.handan[2]==1){
				playText+="アキ";
			}
			else if(SelCtrl.handan[2]==2){
				playText+="マオ";
			}
			else if(SelCtrl.handan[2]==3){
				playText+="ユキ";
			}
			else if(SelCtrl.handan[2]==4){
				playText+="ケイ";
			}
			else if(SelCtrl.handan[2]==5){
				playText+="僕";
			}
			playText+="のものなんです！きっと……いや、そうに決まっています！";
			break;
		case 2:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			// Only values 1, 4 and 5 get a specific reply. Every other value, including 2 and 3,
			// shares the final line.
			if(SelCtrl.handan[2]==1){
				playText="被害者のもの…ですか。髪の長さは合わないんですか？……でも、一番可能性は高いでしょうね。";
			}
			else if(SelCtrl.handan[2]==4){
				playText="ケイさんのもの、ですか。なるほど。髪の長さが合うんですね？";
			}
			else if(SelCtrl.handan[2]==5){
				playText="……あなたのもの、なんですか。同じ部屋にいたのですから、付着してしまっても不思議はないでしょうが……。";
			}
			else{
				playText="…それはどうでしょう。いろいろと条件が合いませんが…。";
			}
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	void kardi(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="その…彼女の…昔の部屋に、カーディガンがあって…。カーディガンが…重要な証拠だと思います。";
			break;
		case 1:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="これは、イヤリングが入っていたカーディガンなんです！";
			break;
		case 2:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="……それで？";
			break;
		case 3:
			img.texture=b;
			speak=true;
			speaking.text=string.Empty;
			playText="……重要だと思います。";
			break;
		case 4:
			img.texture=a;
			speak=true;
			speaking.text=string.Empty;
			playText="……そうですか。";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	/// <summary>
	/// Intro lines do not clear speaking.text themselves. The only clearing happens once in Start
	/// when count becomes -1.
	/// </summary>
	void go(){
		
		switch(count2){
		case 0:
			img.texture=b;
			speak=true;
			playText="僕、あの、僕！！ひ、人が死んでて！でも！僕がやったんじゃないんです！！";
			break;
		case 1:
			img.texture=a;
			speak=true;
			playText="は、な、何ですか…？";
			break;
		case 2:
			img.texture=b;
			speak=true;
			playText="あのっ僕、そこの角の家で……！人が……！";
			break;
		case 3:
			img.texture=a;
			speak=true;
			playText="………！と、とりあえず、人を向かわせますので君はここで……。";
			break;
		case 4:
			img.texture=b;
			speak=true;
			playText="僕がやったんじゃないんです！刑事さん！話を……話を聞いてもらえますか！";
			break;
		case 5:
			img.texture=a;
			speak=true;
			playText="ええ、わかりました。聞くだけ聞きましょう。";
			break;
		case 6:
			img.texture=c;
			speak=true;
			playText="………………";
			break;
		case 7:
			img.texture=a;
			speak=true;
			playText="…なるほど。君は記憶喪失で…、そして、気がついたら血塗れのナイフを握っていて、部屋には死んだ女がいた、と……。";
			break;
		case 8:
			img.texture=b;
			speak=true;
			playText="でも…でも僕はやってないんです！！その…、証拠、証拠が…！";
			break;
		case 9:
			img.texture=a;
			speak=true;
			playText="なるほど…。とりあえず、話してみてください。";
			break;
		default:
			count2=0;
			count++;
			Start();
			break;
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		Debug.Log(count2);
		// The first click hides `place` and starts the intro. The early return keeps that click
		// from also reaching the skip and advance checks below.
		if(count==-2){
			if(Input.GetMouseButtonDown(0)){

				place.SetActive(false);
				count=-1;
				Start();
				return;
			}
		}
		if(speak){
			// Time accumulates until it passes WAIT_TIME, and then one character is appended per
			// step.
			waitTimer += Time.deltaTime;
			if(waitTimer > WAIT_TIME){
				
				
				int textLength = playText.Length;
				if(currentIndex < textLength){
					speaking.text += playText[currentIndex];
					// After any of these punctuation marks, the timer restarts at -0.5 instead of
					// 0. Example: after "。" it needs 0.5 + 0.03 s before the next character.
					if(playText[currentIndex]=='…' || playText[currentIndex]=='。' || playText[currentIndex]=='？' || playText[currentIndex]=='！' || playText[currentIndex]=='、'){
						waitTimer=-0.5f;
					}
					else{
						waitTimer=0.0f;
					}
					currentIndex++;
				}
				else{
					waitTimer=0.0f;
					currentIndex=0;
					speak=false;
					clickwait=true;
				}
			}
			
			// A click mid-reveal replaces the partial text with the full line. It also sets skip,
			// so the same click does not advance.
			if(Input.GetMouseButtonDown(0)){
				speaking.text = playText;
				currentIndex=0;
				waitTimer=0.0f;
				speak=false;
				clickwait=true;
				skip=true;
			}
		}
		if(Input.GetMouseButtonDown(0) && clickwait){
			if(skip){
				skip=false;
			}
			else if(count==5){
				count++;
				Start();
			}
			else{
				waitTimer=0.0f;
				clickwait=false;
				// The next line comes from re-entering Start, which dispatches on count to the
				// current phase method and then reads count2.
				count2++;
				Start();
			}
		}
		
	}
}
