/*
 * Checks that SaveCtrl.Save and Load round-trip static game state. Values are saved, overwritten,
 * then restored by Load, which must also reset SelCtrl.handan[0] to -1 and load the level named by
 * Timenow. A player spawned afterwards must reach the saved position within two frames.
 */
using UnityEngine;
using Xunit;

public class SaveTests : Play {
	[Fact]
	public void LoadGivesBackWhatSaveKeptAndPutsThePlayerThere () {
		SaveCtrl save = Make<SaveCtrl> ();
		PlayerCtrl.posL = new Vector3 (1, 2, 0.7f);
		butteryCtrl.timemachineNum = 3;
		ClickCtrl.HowManyHave = 2;
		SceneCtrl.Timenow = "2013";
		ClickCtrl.kagi = true;
		MemoCtrl.motimono [0] = 201500;
		MemoCtrl.motimono [1] = 2015002;
		ClickCtrl.Clickhantei [2] = 201500;
		save.Save ();

		// Every value changed here differs from the saved one, so each assert below shows that
		// Load restored it rather than leaving it as it was.
		PlayerCtrl.posL = new Vector3 (5, 5, 0);
		butteryCtrl.timemachineNum = 1;
		ClickCtrl.HowManyHave = 5;
		SceneCtrl.Timenow = "2010";
		ClickCtrl.kagi = false;
		MemoCtrl.motimono [1] = 0;
		ClickCtrl.Clickhantei [2] = 0;
		SelCtrl.handan [0] = 1;
		save.Load ();

		Assert.Equal (3, butteryCtrl.timemachineNum);
		Assert.Equal (2, ClickCtrl.HowManyHave);
		Assert.Equal ("2013", SceneCtrl.Timenow);
		Assert.True (ClickCtrl.kagi);
		Assert.Equal (2015002, MemoCtrl.motimono [1]);
		Assert.Equal (201500, ClickCtrl.Clickhantei [2]);
		Assert.Equal (-1, SelCtrl.handan [0]);
		Assert.Equal ("2013", Application.loadedLevelName);

		PlayerCtrl player = Player ();
		Run (2 * Frame, player);
		Assert.Equal (new Vector3 (1, 2, 0.7f), player.transform.position);

		// Timenow with a trailing newline must still load level "2016" after a save and load.
		SceneCtrl.Timenow = "2016\n";
		save.Save ();
		save.Load ();
		Assert.Equal ("2016", Application.loadedLevelName);
	}
}
