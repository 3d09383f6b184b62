/*
 * Checks the rules behind the jobs: trick names, points and the twelve-slot store, landing and
 * failure texts, the choice of jump animation, the results screen's floor and best score, and how
 * InputBroker merges keys and touches. Game.Set puts the player into a chosen state before a
 * direct call.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// the rules that the jobs rest on
public class RuleTests
{
	/// <summary>
	/// Flips count a word per turn (720 is Double, 1080 Triple), spins keep their angle, names that
	/// carry their own style only gain the [SUCCESS] mark, and a style of Short Angle marks a
	/// failure.
	/// </summary>
	[Fact]
	public void TricksAreNamedScoredAndStoredTwelveARide ()
	{
		Assert.Equal("[SUCCESS] Natural 720 Japan-Grab", SubPlayerScript.calcTrick("Japan-Grab", 720, "Natural"));
		Assert.Equal("[SUCCESS] Double BackFlip Nose-Grab", SubPlayerScript.calcTrick("Nose-Grab", 720, "BackFlip"));
		Assert.Equal("[SUCCESS] Triple FrontFlip Tail-Grab", SubPlayerScript.calcTrick("Tail-Grab", 1080, "FrontFlip"));
		Assert.Equal("[SUCCESS] FrontFlip Tail-Grab", SubPlayerScript.calcTrick("Tail-Grab", 360, "FrontFlip"));
		Assert.Equal("[SUCCESS] Straight Safty-Grab", SubPlayerScript.calcTrick("Safty-Grab", 0, "Straight"));
		Assert.Equal("[SUCCESS] BlindSide 270-OUT", SubPlayerScript.calcTrick("BlindSide 270-OUT", 0, ""));
		Assert.Equal("[SUCCESS] Handplant-Japan-Grab", SubPlayerScript.calcTrick("Handplant-Japan-Grab", 0, ""));
		Assert.Equal("[SUCCESS] Misty720-Safty-Grab", SubPlayerScript.calcTrick("Misty720-Safty-Grab", 0, ""));
		Assert.Equal("[Fail] Short Angle", SubPlayerScript.calcTrick("Short Angle", 0, "Short Angle"));
		Assert.Equal(560, SubPlayerScript.calcPoint("Japan-Grab", 720));
		Assert.Equal(1600, SubPlayerScript.calcPoint("Misty720-Safty-Grab", 0));
		Assert.Equal(300, SubPlayerScript.calcPoint("OpenSide 450-OUT", 0));
		Assert.Equal(180, SubPlayerScript.calcPoint("Short Angle", 360));

		Game.Load("Menu");
		PlayerControll.gCource = "Woody";
		SubPlayerScript.gTrickSlot = 1;
		D2TextScoreScript.gCount = 0;
		// The failure adds nothing and the thirteen successes add 13 × 100 = 1300; 24 kept entries
		// are a name and a score for each of twelve slots, so fourteen stores end in twelve slots.
		SubPlayerScript.calcPointTrick("Short Distance", 0, "Short Distance");
		for (int i = 0; i < 13; i++)
		{
			SubPlayerScript.calcPointTrick("Mute-Grab", 0, "Straight");
		}
		Assert.Equal(1300, D2TextScoreScript.gCount);
		Assert.Equal(("[SUCCESS] Straight Mute-Grab", 100), (PlayerPrefs.GetString("Woody_TrickName_12"), PlayerPrefs.GetInt("Woody_TrickScore_12")));
		Assert.Equal(24, PlayerPrefs.kept.Count);
	}

	[Fact]
	public void LandingCountsANearAngleAsWholeAndFailsTheRest ()
	{
		// 345, −735 and 1095, each 15 degrees off a whole turn, count as 360, 720 and a Triple
		// 1080, while 200 fails as Short Angle.
		PlayerControll player = Game.Ride("Master");
		foreach ((float angle, string style, string shown) in new[] {
			(345f, "UnNatural", "[SUCCESS] UnNatural 360 Mute-Grab"),
			(-735f, "Natural", "[SUCCESS] Natural 720 Mute-Grab"),
			(1095f, "FrontFlip", "[SUCCESS] Triple FrontFlip Mute-Grab"),
			(0f, "Straight", "[SUCCESS] Straight Mute-Grab"),
			(200f, "UnNatural", "[Fail] Short Angle") })
		{
			Game.Set(player, "currentR_", angle);
			Game.Set(player, "trickName_", "Mute-Grab");
			Game.Set(player, "outS_", style);
			player.clrComment("Buttom");
			Assert.Equal(shown, D2TextTrickScript.gTrickComment);
		}
		// The failed landing left the player tumbling; a Tumble then keeps Short Angle, a Tumble
		// after Ground gives Short Distance, TumbleR gives the rail failure, and an empty text
		// stays empty.
		Game.Run("frames");
		Assert.Equal("Tumble", Game.Playing);
		player.clrComment("Tumble");
		Assert.Equal("[Fail] Short Angle", D2TextTrickScript.gTrickComment);
		player.clrComment("Ground");
		player.clrComment("Tumble");
		Assert.Equal("[Fail] Short Distance", D2TextTrickScript.gTrickComment);
		player.clrComment("TumbleR");
		Assert.Equal("[Fail] Hit or Fall from Rail", D2TextTrickScript.gTrickComment);
		D2TextTrickScript.gTrickComment = "";
		player.clrComment("TumbleR");
		Assert.Equal("", D2TextTrickScript.gTrickComment);
	}

	[Fact]
	public void JumpTrickFollowsTheAreaAndTheBall ()
	{
		PlayerControll player = Game.Ride("Master");
		Dictionary<string, Dictionary<string, string>> areas = new Dictionary<string, Dictionary<string, string>>
		{
			{ "MasterPark-Item003A", new Dictionary<string, string> { { "Mu", "Mute" }, { "Ja", "Japan" }, { "Sa", "Safty" }, { "Dr", "Driver" },
				{ "Ta", "Tail" }, { "Hu", "Huntony" }, { "Li", "LiuKang" }, { "Dt", "Tail2" }, { "No", "Nose" }, { "Nm", "Mute-Nose" },
				{ "Cj", "Cork-Japan" }, { "Ms", "Misty-Safty" }, { "Su", "Superman" }, { "Hm", "Jump" } } },
			{ "MasterPark-Item002A", new Dictionary<string, string> { { "Hm", "Mute-Hand" }, { "Hj", "Japan-Hand" }, { "Mu", "Jump" } } },
			{ "MasterPark-Item002", new Dictionary<string, string> { { "720", "OOpenSide450" }, { "360", "BBlindSide270" }, { "0", "Jump" } } },
		};
		// An area and then a ball code, or for Item002 an angle, picks the jump animation; a code
		// the area does not know gives plain Jump, and the ball last set stays set while angles
		// are tried.
		foreach (KeyValuePair<string, Dictionary<string, string>> area in areas)
		{
			Game.Run("hit " + area.Key);
			foreach (KeyValuePair<string, string> trick in area.Value)
			{
				int angle;
				if (int.TryParse(trick.Key, out angle)) PlayerControll.gTrickAngle = angle;
				else PlayerControll.gTrickBall = trick.Key;
				player.actJamp();
				Assert.Equal(trick.Value, Game.Playing);
			}
		}
	}

	/// <summary>
	/// Trick scores of 500 against a ride of 300 give a bonus of 0, not −200, and the best of 900
	/// stays; with no saved ride the total is 0, Cource Out, and no best is written.
	/// </summary>
	[Fact]
	public void ResultsNeverGoBelowZeroAndKeepTheBest ()
	{
		PlayerControll.gCource = "Woody";
		Game.Load("PointScreen", ("Cource", "Woody"), ("Woody_MaxValue", 900), ("Woody_LastValue", 300),
			("Woody_TrickName_1", "[SUCCESS] Straight Tail-Grab"), ("Woody_TrickScore_1", 500));
		Game.Run("frames 70");
		Assert.Equal(("RailStyle Score : 0", "Total Score : 300", ""), (Game.Text("Point_Bonus_Score"), Game.Text("Point_Total_Score"), Game.Text("Point_High_Score_Comment")));
		Assert.Equal(900, PlayerPrefs.GetInt("Woody_MaxValue"));
		Game.Load("PointScreen", ("Cource", "Woody"));
		Game.Run("frames 70");
		Assert.Equal("Total Score : 0 ( Cource Out ) ", Game.Text("Point_Total_Score"));
		Assert.False(PlayerPrefs.kept.ContainsKey("Woody_MaxValue"));
	}

	[Fact]
	public void TouchAndKeysBothCount ()
	{
		Game.Load("MasterPark");
		Game.Run("hold Act_Up", "frames");
		Assert.True(InputBroker.GetButton("Act_Up") && InputBroker.GetButtonDown("Act_Up"));
		Game.Run("let Act_Up", "frames");
		Assert.True(!InputBroker.GetButton("Act_Up") && InputBroker.GetButtonUp("Act_Up"));
		// a tap: the touch's events come before the frame they belong to, and are seen in that frame alone
		GameObject.Find("Btn_Down").SendMessage("OnMouseDown", null);
		Assert.True(InputBroker.GetButton("Act_Down") && InputBroker.GetButtonDown("Act_Down"));
		Game.Run("frames");
		Assert.True(InputBroker.GetButton("Act_Down") && !InputBroker.GetButtonDown("Act_Down"));
		GameObject.Find("Btn_Down").SendMessage("OnMouseUp", null);
		// Releasing the touch ends the press at once: up is seen before the next frame runs, and
		// is gone after that frame.
		Assert.True(!InputBroker.GetButton("Act_Down") && InputBroker.GetButtonUp("Act_Down") && !InputBroker.GetButtonDown("Act_Down"));
		Game.Run("frames");
		Assert.False(InputBroker.GetButtonUp("Act_Down"));
	}
}
