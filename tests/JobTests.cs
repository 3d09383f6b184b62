/*
 * Plays each job through Game: it loads a level, issues commands such as click, hold, let, press,
 * hit, trigger and frames, and then reads names, texts, pictures, prefs and the scripts' static
 * fields. Many asserts rest on exact frame counts at 20 frames a second, and several tests set
 * static fields before Load, because Load resets only some of them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// one test for each job in the game's list, played as the start program plays it
public class JobTests
{
	/// <summary>
	/// The stub screen is 1280 by 800, so the park frame sits at 640 − 400 = 240, 400 − 300 = 100;
	/// each Down click steps Master → BlueJib → Woody → MoonNight and back to Master.
	/// </summary>
	[Fact]
	public void ChooseAPark ()
	{
		Game.Load("Menu");
		Assert.Equal("Choose the park.", Game.Text("Menu_Text_Help"));
		Assert.Equal(Color.gray, Game.Get<GUIText>("Menu_Text_Help").color);
		Rect inset = Game.Get<GUITexture>("Menu_Waku_Park").pixelInset;
		Assert.Equal((Screen.width / 2 - 400f, Screen.height / 2 - 300f), (inset.x, inset.y));
		Assert.Equal("MasterPark", Game.Picture("Menu_Waku_Park"));
		foreach (string park in new[] { "BlueJib", "Woody", "MoonNight", "Master" })
		{
			Game.Run("click Menu_B_Down");
			Assert.Equal(park, Menu.gPark);
			Assert.Equal(park + "Park", Game.Picture("Menu_Waku_Park"));
		}
	}

	/// <summary>
	/// One Down click makes BlueJib the choice, yet Play still loads MasterPark: the chosen park
	/// travels in the Cource pref.
	/// </summary>
	[Fact]
	public void PlayTheChosenPark ()
	{
		Game.Load("Menu");
		GUIText help = Game.Get<GUIText>("Menu_Text_Help");
		Assert.Contains("level MasterPark", Game.Run("click Menu_B_Down", "click Menu_B_Play"));
		Assert.Equal(("Now Loading...", Color.red), (help.text, help.color));
		Assert.Equal("BlueJib", PlayerPrefs.GetString("Cource"));
	}

	/// <summary>
	/// The help picture sits at 640 − 500 = 140, 100, and each Help_Japanese click swaps English
	/// and Japanese.
	/// </summary>
	[Fact]
	public void Help ()
	{
		Game.Load("Menu");
		Assert.Contains("level Help", Game.Run("click Menu_B_Help"));
		Rect inset = Game.Get<GUITexture>("Help_Help").pixelInset;
		Assert.Equal((Screen.width / 2 - 500f, Screen.height / 2 - 300f), (inset.x, inset.y));
		Assert.Equal("English", Game.Picture("Help_Help"));
		Game.Run("click Help_Japanese");
		Assert.Equal("Japanese", Game.Picture("Help_Help"));
		Game.Run("click Help_Japanese");
		Assert.Equal("English", Game.Picture("Help_Help"));
		Assert.Contains("level Menu", Game.Run("click Help_B_Quit"));
	}

	/// <summary>
	/// Game.Load clears the quit flag, so each of the nine level and key pairs must quit on its own
	/// after one frame with the key held.
	/// </summary>
	[Fact]
	public void Quit ()
	{
		Game.Load("Menu");
		Assert.Contains("the application quits", Game.Run("click Menu_B_Quit"));
		foreach (string level in new[] { "Menu", "MasterPark", "PointScreen" })
		{
			foreach (string key in new[] { "Escape", "Home", "Menu" })
			{
				Game.Load(level);
				Assert.False(Application.quitting);
				Game.Run("hold " + key, "frames");
				Assert.True(Application.quitting, level + " " + key);
			}
		}
	}

	/// <summary>
	/// Each row gives a park, its saved speed, the time scale that speed yields once the base is
	/// hit (a missing speed yields 1.0, as Normal does), the start x and z, and the tags whose
	/// objects the park removes.
	/// </summary>
	[Theory]
	[InlineData("Master", "Normal", 1.0f, 0, -950, "House Snow BlueJibPark WoodyPark MoonNightPark")]
	[InlineData("BlueJib", "Easy", 0.8f, -400, -1030, "MasterPark WoodyPark MoonNightPark")]
	[InlineData("Woody", "Hard", 1.2f, -640, -1030, "MasterPark BlueJibPark MoonNightPark")]
	[InlineData("MoonNight", null, 1.0f, -800, -1030, "House MasterPark BlueJibPark WoodyPark")]
	public void RideStart (string park, string speed, float timeScale, float x, float z, string destroyed)
	{
		// gCount starts at 9 and a last value and a third trick are stored, so the asserts below
		// show that loading the ride clears all three.
		D2TextScoreScript.gCount = 9;
		Game.Load("MasterPark", ("Cource", park), ("Speed", speed), (park + "_LastValue", 7), (park + "_TrickName_3", "old"));
		Assert.Equal(new Vector3(x, 0.2f, z), Game.Position);
		foreach (string camera in new[] { "Master", "BlueJib", "Woody", "MoonNight" })
		{
			Assert.Equal(camera == park, GameObject.Find("Camera_" + camera).camera.enabled);
		}
		foreach (string tag in new[] { "House", "Snow", "MasterPark", "BlueJibPark", "WoodyPark", "MoonNightPark" })
		{
			Assert.Equal(destroyed.Split(' ').Contains(tag), GameObject.Find(tag) == null);
		}
		Assert.Equal(0, D2TextScoreScript.gCount);
		Assert.False(PlayerPrefs.kept.ContainsKey(park + "_LastValue") || PlayerPrefs.kept.ContainsKey(park + "_TrickName_3"));

		List<string> shown = new List<string>();
		for (int i = 0; i < 125; i++)
		{
			Engine.Frame();
			GUIText comment = Game.Get<GUIText>("D2TextCommentScript");
			// Only changes of text or size are recorded, so the countdown reads 5 down to 1 at
			// size 50 and then empty text at size 15; any states before 5 are skipped.
			if (shown.LastOrDefault() != comment.text + " " + comment.fontSize) shown.Add(comment.text + " " + comment.fontSize);
			if (comment.text == "2") Assert.Equal(("NonActiveImage", "IdleImage"), (Game.Picture("Btn_Left"), Game.Picture("Btn_Up")));
		}
		Assert.Equal(new[] { "5 50", "4 50", "3 50", "2 50", "1 50", " 15" }, shown.SkipWhile(s => s != "5 50"));
		Assert.True(Game.Position.z > z);
		Assert.StartsWith("FPS : ", Game.Text("D2TextSpeed"));
		Game.Run("hit " + park + "Park-Base");
		Assert.Equal(timeScale, Time.timeScale);
	}

	/// <summary>
	/// After 300 more frames the player moves about 16 units per second of game time, and the
	/// Master camera trails 13 to 17 units behind.
	/// </summary>
	[Fact]
	public void Ride ()
	{
		Game.Ride("Master");
		float x = Game.Position.x;
		Game.Run("hold Act_Left", "frames 5", "let Act_Left");
		Assert.Equal("Left", Game.Playing);
		Assert.True(Game.Position.x < x);
		x = Game.Position.x;
		Game.Run("press Btn_Right", "frames 5");
		Assert.Equal("Right", Game.Playing);
		Assert.True(Game.Position.x > x);
		Game.Run("release Btn_Right", "frames 300");
		float z = Game.Position.z;
		Game.Run("frames");
		Assert.InRange((Game.Position.z - z) / Time.deltaTime, 15.99f, 16.03f);
		Assert.InRange(GameObject.Find("Camera_Master").transform.position.z, Game.Position.z - 17, Game.Position.z - 13);
		Game.Run("press Btn_Jump");
		Assert.Equal("Jump", Game.Playing);
	}

	/// <summary>
	/// Landing after 30 frames of Act_Right gives a 360 scored 280 in slot 1; the second jump turns
	/// for only 3 frames and ends in Short Angle, and hitting the base and then Item003 without a
	/// jump gives Short Distance.
	/// </summary>
	[Fact]
	public void AirTricks ()
	{
		Game.Ride("Master");
		Game.Run("hit MasterPark-Item003A", "trigger TrickBallMu", "trigger Coin360", "hold Jump", "frames 2", "let Jump");
		Assert.Equal(("Wow ", "Mute"), (D2TextCommentScript.gComment, Game.Playing));
		Assert.Equal((Color.blue, Color.green), (Game.Get<Renderer>("TrickBallMu").material.color, Game.Get<Renderer>("Coin360").material.color));
		Game.Run("hold Act_Right", "frames 30", "let Act_Right", "hit MasterPark-Item003Z", "frames");
		Assert.Equal("[SUCCESS] UnNatural 360 Mute-Grab", Game.Text("D2TextTrickScript"));
		Assert.Equal(280, D2TextScoreScript.gCount);
		Assert.Equal(("[SUCCESS] UnNatural 360 Mute-Grab", 280), (PlayerPrefs.GetString("Master_TrickName_1"), PlayerPrefs.GetInt("Master_TrickScore_1")));

		Game.Run("frames 60", "hit MasterPark-Item003A", "trigger TrickBallMu", "trigger Coin360", "hold Jump", "frames 2", "let Jump");
		Game.Run("hold Act_Left", "frames 3", "let Act_Left", "hit MasterPark-Item003Z", "frames 60");
		Assert.Equal(("[Fail] Short Angle", "Tumble"), (Game.Text("D2TextTrickScript"), Game.Playing));
		Game.Run("hit MasterPark-Base", "hit MasterPark-Item003", "frames");
		Assert.Equal("[Fail] Short Distance", Game.Text("D2TextTrickScript"));
	}

	/// <summary>
	/// Scores add up along the ride: 1 for the box, 3 after it is hit again with Act_Up held, 303
	/// after the OpenSide 450 landing (300) and 703 after the handplant (400).
	/// </summary>
	[Fact]
	public void RailsAndBoxes ()
	{
		Game.Ride("Master");
		Game.Run("hit MasterPark-Item001A", "hit MasterPark-Item001");
		Assert.Equal(("COOL !!", "BoxStyle", 1), (D2TextCommentScript.gComment, Game.Playing, D2TextScoreScript.gCount));
		Game.Run("hold Act_Up", "hit MasterPark-Item001", "let Act_Up");
		Assert.Equal(("BoxStyle-Up", 3), (Game.Playing, D2TextScoreScript.gCount));
		Game.Run("trigger Coin360", "trigger Coin360", "hold Jump", "frames 2", "let Jump");
		Assert.Equal("OOpenSide450", Game.Playing);
		Game.Run("frames 60", "hit MasterPark-Base", "frames");
		Assert.Equal(("[SUCCESS] OpenSide 450-OUT", 303), (Game.Text("D2TextTrickScript"), D2TextScoreScript.gCount));

		Game.Run("hit MasterPark-Item002A", "trigger TrickBallHm", "hold Jump", "frames 2", "let Jump");
		Assert.Equal(("Handplant !!", "Mute-Hand"), (D2TextCommentScript.gComment, Game.Playing));
		Game.Run("frames 60", "hit MasterPark-Base", "frames");
		Assert.Equal(("[SUCCESS] Handplant-Mute-Grab", 703), (Game.Text("D2TextTrickScript"), D2TextScoreScript.gCount));

		Game.Run("hit MasterPark-Item010A", "hit MasterPark-Item010B", "frames");
		Assert.Equal(("[Fail] Hit or Fall from Rail", "Tumble"), (Game.Text("D2TextTrickScript"), Game.Playing));
	}

	/// <summary>
	/// The one box scored 1, and that count is saved as Master_LastValue when the end terrain loads
	/// PointScreen.
	/// </summary>
	[Fact]
	public void RideEnd ()
	{
		Game.Ride("Master");
		Game.Run("hit MasterPark-Item001A", "hit MasterPark-Item001", "hit MasterPark-ItemEnd", "frames");
		foreach (string button in new[] { "Btn_Up", "Btn_Down", "Btn_Left", "Btn_Right", "Btn_Jump" })
		{
			Assert.Equal("IdleImage", Game.Picture(button));
		}
		Assert.Contains("level PointScreen", Game.Run("hit Terrain"));
		Assert.Equal("Now Loading...", D2TextCommentScript.gComment);
		Assert.Equal(1, PlayerPrefs.GetInt("Master_LastValue"));
	}

	/// <summary>
	/// Lines appear ten frames apart; the bonus is 700 − (100 + 200) = 400, and the high score
	/// stays 100 while the comment shows N, becoming 700 only after 24 more frames, with New Score.
	/// </summary>
	[Fact]
	public void Results ()
	{
		PlayerControll.gCource = "Master";
		Point_Trick_3.gTrick_3 = "old";
		Game.Load("PointScreen", ("Cource", "Master"), ("Speed", "Hard"), ("Master_MaxValue", 100), ("Master_LastValue", 700),
			("Master_TrickName_1", "[SUCCESS] Straight Mute-Grab"), ("Master_TrickScore_1", 100),
			("Master_TrickName_2", "[SUCCESS] BlindSide 270-OUT"), ("Master_TrickScore_2", 200));
		Assert.Equal("Master Park   High Score : 100", Game.Text("Point_High_Score"));
		Assert.Equal("", Game.Text("Point_Trick_3"));
		Assert.Equal(("NonActiveImage", "ActiveImage"), (Game.Picture("SpeedEasy"), Game.Picture("SpeedHard")));
		Game.Run("frames 11");
		Assert.Equal(("1. [SUCCESS] Straight Mute-Grab ( 100 ) ", ""), (Game.Text("Point_Trick_1"), Game.Text("Point_Trick_2")));
		Game.Run("frames 10");
		Assert.Equal(("2. [SUCCESS] BlindSide 270-OUT ( 200 ) ", ""), (Game.Text("Point_Trick_2"), Game.Text("Point_Bonus_Score")));
		Game.Run("frames 10");
		Assert.Equal(("RailStyle Score : 400", ""), (Game.Text("Point_Bonus_Score"), Game.Text("Point_Total_Score")));
		Game.Run("frames 10");
		Assert.Equal(("Total Score : 700", "N", 100), (Game.Text("Point_Total_Score"), Game.Text("Point_High_Score_Comment"), PlayerPrefs.GetInt("Master_MaxValue")));
		Game.Run("frames 24");
		Assert.Equal(("New Score !!", 700), (Game.Text("Point_High_Score_Comment"), PlayerPrefs.GetInt("Master_MaxValue")));

		Game.Run("click SpeedEasy");
		Assert.Equal(("ActiveImage", "NonActiveImage", "Easy"), (Game.Picture("SpeedEasy"), Game.Picture("SpeedHard"), PlayerPrefs.GetString("Speed")));
		Assert.Contains("level MasterPark", Game.Run("click Point_B_Play"));
		Assert.Equal("Master", PlayerPrefs.GetString("Cource"));
		Game.Load("PointScreen");
		Assert.Contains("level Menu", Game.Run("click Point_B_Quit"));
	}

	/// <summary>
	/// Each labelled GUI button, pressed for one frame, calls the matching AdMobManager method;
	/// refreshed is compared with its earlier count because the static instance lives across tests.
	/// </summary>
	[Fact]
	public void AdControls ()
	{
		Game.Load("Menu");
		AdMobManager ad = AdMobManager.instance;
		int refreshed = ad.refreshed;
		Game.Run("gui Hide Ad", "frames");
		Assert.False(ad.shown);
		Game.Run("gui Show Ad", "frames");
		Assert.True(ad.shown);
		Game.Run("gui Refresh Ad", "frames");
		Assert.Equal(refreshed + 1, ad.refreshed);
	}
}
