/*
 * Runs a four-digit combination lock on UI Text fields: each button's me code picks one digit for
 * clicked to step up or down within 0–9, and selected checks the digits against a fixed
 * combination, swapping the all panel for memo on a match or playing a failure message otherwise.
 * Start sets and baibai clears the static ClickCtrl.pictured flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonPP : MonoBehaviour
{
		public int me;
		public Text sen;
		public Text hyaku;
		public Text ju;
		public Text iti;
		private int myInt;

		public GameObject memo;

		public GameObject all;

		void Start ()
		{
				ClickCtrl.pictured = true;
		}

		public void baibai ()
		{
				ClickCtrl.pictured = false;
		}

		public void selected ()
		{
	
				// Matches only when the digits read 7, 2, 5, 1 from sen to iti.
				if (sen.text == "7" && hyaku.text == "2" && ju.text == "5" && iti.text == "1") {
						TextCtrl.playText ("手紙だ。これは…僕が書いたもの、なのか？");
						all.SetActive (false);
						memo.SetActive (true);
				} else {
						TextCtrl.playText ("……数字が違うようだ。");
				}
		}

		public void clicked ()
		{
				
				// Codes ending in 9 raise a digit and codes ending in 8 lower it; a digit already
				// at 9 or 0 stays put, and an unmatched code does nothing.
				if (me == 10009) {
						myInt = int.Parse (sen.text);

						if (myInt < 9) {
								myInt++;
								sen.text = myInt.ToString ();
						}
				} else if (me == 10008) {
						myInt = int.Parse (sen.text);
						if (myInt > 0) {
								myInt--;
								sen.text = myInt.ToString ();
						}
				} else if (me == 1009) {
						myInt = int.Parse (hyaku.text);
						if (myInt < 9) {
								myInt++;
								hyaku.text = myInt.ToString ();
						}
				} else if (me == 1008) {
						myInt = int.Parse (hyaku.text);
						if (myInt > 0) {
								myInt--;
								hyaku.text = myInt.ToString ();
						}
				} else if (me == 109) {
						myInt = int.Parse (ju.text);
						if (myInt < 9) {
								myInt++;
								ju.text = myInt.ToString ();
						}
				} else if (me == 108) {
						myInt = int.Parse (ju.text);
						if (myInt > 0) {
								myInt--;
								ju.text = myInt.ToString ();
						}
				} else if (me == 19) {
						myInt = int.Parse (iti.text);
						if (myInt < 9) {
								myInt++;
								iti.text = myInt.ToString ();
						}
				} else if (me == 18) {
						myInt = int.Parse (iti.text);
						if (myInt > 0) {
								myInt--;
								iti.text = myInt.ToString ();
						}
				}
		}
}
