/*
 * Runs one player through a park course. Start reads the course and speed choices from
 * PlayerPrefs, turns on that course's camera, places the player, destroys other courses' objects,
 * clears the saved results and counts down before control begins. Each frame, Update counts FPS;
 * on the ground it ramps speed, jumps, tumbles or detects a stall, and in the air it spins the
 * player during grab tricks. OnControllerColliderHit turns the name of each touched object into a
 * state change: approach objects set styleType_, rail and box pieces call actRailBoxStyle, and
 * landing and fall objects call clrComment, which scores through SubPlayerScript and resets trick
 * state. Other scripts share state through the static flags on the Btn_ classes and the static
 * text fields on the D2Text classes, and a run ends by loading PointScreen.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerControll : MonoBehaviour
{
	/// <summary>
	/// Target spin in degrees for the next trick. Update compares it with 360, 720 and 1080 to pick
	/// a spin rate, trickAnimationSpeed and actJamp read it, and clrComment sets it back to 0; as a
	/// public static it can be written from other scripts.
	/// </summary>
	[NonSerialized] public  static int gTrickAngle = 0;
	/// <summary>
	/// Course name read in Start; any value other than MoonNight, Woody or BlueJib becomes
	/// "Master", and it prefixes the PlayerPrefs keys cleared in Start.
	/// </summary>
	[NonSerialized] public  static string gCource = string.Empty;
	/// <summary>
	/// Two-letter code that actJamp matches to choose a grab or handplant; any other value gives a
	/// plain jump, and clrComment clears it after landings and tumbles.
	/// </summary>
	[NonSerialized] public  static string gTrickBall = string.Empty;

	/// <summary>
	/// Forward speed added to moveDirection_.z each grounded frame; it starts at 10, rises by 0.02
	/// per approach frame while it is at most maxSpeed_, so it can end just above 16, and falls
	/// back to defSpeed_ (13) after a tumble or a short-angle landing.
	/// </summary>
	float currentSpeed_ = 10.0f;
	float defSpeed_ = 13.0f;
	float maxSpeed_ = 16.0f;
	/// <summary>
	/// Velocity handed to CharacterController.Move, scaled by deltaTime. On an ordinary grounded
	/// frame actApproach rebuilds it from zero, so z equals currentSpeed_; on a jump or tumble
	/// frame it is not rebuilt, so z gains currentSpeed_ on top of its previous value and keeps
	/// that value through the air.
	/// </summary>
	Vector3 moveDirection_  = Vector3.zero;
	CharacterController controller_;

	/// <summary>
	/// Comment text sizes: 15 normally, up to 40 through actRailBoxStyle's step-by-one growth, and
	/// 50 for the countdown and trick call-outs.
	/// </summary>
	int defaultFontSize_ = 15;
	int maxFontSize_ = 40;
	int wowFontSize_ = 50;

	/// <summary>
	/// Signed degrees turned during the current grab: right and up add, left and down subtract;
	/// clrComment takes the absolute value and snaps it to a full turn before scoring.
	/// </summary>
	float currentR_;
	/// <summary>
	/// Spin label passed as the third argument to calcPointTrick; a grab with no spin input is
	/// labelled "Straight".
	/// </summary>
	string outS_ = string.Empty;
	/// <summary>
	/// Name of the trick waiting to be scored; a non-empty value makes clrComment score it, and
	/// Update allows airborne spinning only for the ten grab names it lists.
	/// </summary>
	string trickName_ = string.Empty;
	int maxPower_;
	/// <summary>
	/// Current section state: set to an approach value by "A" objects, to the animation base by
	/// actRailBoxStyle, and to the area name by clrComment; actJamp, actApproach and the tumble
	/// check in Update all branch on it.
	/// </summary>
	string styleType_ = string.Empty;
	string animationName_ = string.Empty;
	/// <summary>
	/// Stays 0 during the countdown; Update returns right after the FPS and jump-gap counters until
	/// Start sets it to 1.
	/// </summary>
	int startFlg_ ;
	string leftRight_  = string.Empty;
	/// <summary>
	/// Either 0 or 10; 10 marks that a one-time tilt has been applied for the current rail piece,
	/// so repeated contacts do not turn the player again. clrComment and the levelling pieces set
	/// it back to 0.
	/// </summary>
	float currentZ_ ;
	/// <summary>
	/// Position from the last grounded frame; an exact match on all three axes counts one still
	/// frame in stopCnt_.
	/// </summary>
	float stopX_;
	float stopY_;
	float stopZ_;
	/// <summary>
	/// The run ends once this passes 50; it is never reset, so still frames add up over the whole
	/// run rather than needing to be consecutive.
	/// </summary>
	int stopCnt_;
	/// <summary>
	/// Set to 1 by clrComment on a rail fall so that the next grounded Update plays one tumble,
	/// even though styleType_ then holds "TumbleR" rather than "Tumble".
	/// </summary>
	int railGroundTumble_;
	/// <summary>
	/// Game speed chosen from the Speed preference (0.8 Easy, 1.2 Hard, otherwise 1.0); it is
	/// restored whenever a slowed trick or tumble phase ends.
	/// </summary>
	float defaultTimeScale_ = 1.0f;

	/// <summary>
	/// FPS sampling state: frames counted since oldTime_, a rate published at most every
	/// fpsInterval real seconds.
	/// </summary>
	float oldTime_;
	int fpsFrame_;
	float fpsFrameRate_;
	float fpsInterval = 0.5f;

	/// <summary>
	/// Frames since the last jump; it is incremented on every Update, including the countdown, and
	/// a jump needs it above 5.
	/// </summary>
	int JumpKankaku_;

	/// <summary>
	/// Course cameras found by name in Start; each course branch enables exactly one of the four.
	/// </summary>
	GameObject Camera_Master;
	GameObject Camera_BlueJib;
	GameObject Camera_Woody;
	GameObject Camera_MoonNight;

	/// <summary>
	/// ======================================================
	/// Awake
	/// ======================================================
	/// <summary>

	public virtual void Awake()
	{
		// Caps rendering at 20 frames per second; the speed ramp, the 50-frame stall limit and the
		// 5-frame jump gap are counted in frames, so their real duration follows the actual frame
		// rate.
		Application.targetFrameRate = 20;
	}

	/// <summary>
	/// ======================================================
	/// Start
	/// ======================================================
	/// <summary>

	public virtual System.Collections.IEnumerator  Start()
	{
		// Blocks gameplay in Update until the countdown at the end of this coroutine finishes.
		startFlg_ = 0;

		Camera_Master = GameObject.Find("Camera_Master");
		Camera_BlueJib = GameObject.Find("Camera_BlueJib");
		Camera_Woody = GameObject.Find("Camera_Woody");
		Camera_MoonNight = GameObject.Find("Camera_MoonNight");
		// Update calls isGrounded and Move on this controller every frame after the start.
		controller_ = (CharacterController)GetComponent(typeof(CharacterController));
		// The approach animation runs from the first frame, while the player still stands through
		// the countdown.
		animation.Play("Approach");

		// A missing or unrecognised Speed value falls through to the normal scale of 1.0.
		string sSpeed_ = PlayerPrefs.GetString("Speed");
		if(sSpeed_ == "Easy")
		{
			defaultTimeScale_ = 0.8f;
		}
		else if(sSpeed_ == "Hard")
		{
			defaultTimeScale_ = 1.2f;
		}
		else
		{
			defaultTimeScale_ = 1.0f;
		}

		gCource = PlayerPrefs.GetString("Cource");

		// Each course branch turns on one camera, moves the player to that course's start point
		// and then removes the objects that belong to the other courses.
		if(gCource == "MoonNight")
		{
			Camera_Master.camera.enabled = false;
			Camera_BlueJib.camera.enabled = false;
			Camera_Woody.camera.enabled = false;
			Camera_MoonNight.camera.enabled = true;
			Vector3 sPos = transform.position;
			sPos.x = -800;
			sPos.y =   0.2f;
			sPos.z = -1030;
			transform.position = sPos;
			MoonNightParkDel();
		}
		else if(gCource == "Woody")
		{
			Camera_Master.camera.enabled = false;
			Camera_BlueJib.camera.enabled = false;
			Camera_Woody.camera.enabled = true;
			Camera_MoonNight.camera.enabled = false;
			Vector3 sPos = transform.position;
			sPos.x =  -640;
			sPos.y =    0.2f;
			sPos.z = -1030;
			transform.position = sPos;
			WoodyParkDel();
		}
		else if(gCource == "BlueJib")
		{
			Camera_Master.camera.enabled = false;
			Camera_BlueJib.camera.enabled = true;
			Camera_Woody.camera.enabled = false;
			Camera_MoonNight.camera.enabled = false;
			Vector3 sPos = transform.position;
			sPos.x = -400;
			sPos.y =    0.2f;
			sPos.z = -1030;
			transform.position = sPos;
			blueJibParkDel();
		}
		else
		{
			Camera_Master.camera.enabled = true;
			Camera_BlueJib.camera.enabled = false;
			Camera_Woody.camera.enabled = false;
			Camera_MoonNight.camera.enabled = false;
			Vector3 sPos = transform.position;
			sPos.x = 0;
			sPos.y = 0.2f;
			sPos.z = -950;
			transform.position = sPos;
			// Normalising here makes the key prefix below and every later read of gCource use
			// "Master" for the default course.
			gCource = "Master";
			masterParkDel();
		}

		/// Clear Key
		D2TextScoreScript.gCount = 0;
		// Resets the shared score counter and trick comment, then deletes this course's last value
		// and trick slots 1 to 12 so that results from an earlier run are not shown again;
		// SubPlayerScript's slot counter restarts at 1.
		D2TextTrickScript.gTrickComment = string.Empty;
		PlayerPrefs.DeleteKey(gCource + "_LastValue" );
		for (int i = 1; i <= 12; i++) {
			PlayerPrefs.DeleteKey( gCource + "_TrickScore_" + i );
			PlayerPrefs.DeleteKey( gCource + "_TrickName_" + i );
		}
		SubPlayerScript.gTrickSlot= 1;

		// The countdown shows 5 to 1 one second apart, so play starts about six seconds after
		// Start begins; WaitForSeconds uses scaled time.
		yield return new WaitForSeconds(1);
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "5";
		yield return new WaitForSeconds(1);
		D2TextCommentScript.gComment = "4";
		yield return new WaitForSeconds(1);
		D2TextCommentScript.gComment = "3";
		yield return new WaitForSeconds(1);
		D2TextCommentScript.gComment = "2";
		// At "2" the held input is cleared and the buttons are primed: left, right and jump on, up
		// and down off until an approach section turns them on.
		InputBroker.ClearAll();
		Btn_Down.gFlg  = "false";
		Btn_Up.gFlg    = "false";
		Btn_Left.gFlg  = "true";
		Btn_Right.gFlg = "true";
		Btn_Jump.gFlg  = "true";
		yield return new WaitForSeconds(1);
		D2TextCommentScript.gComment = "1";
		yield return new WaitForSeconds(1);
		D2TextCommentScript.gComment = string.Empty;
		D2TextCommentScript.gFontSize = defaultFontSize_;

		// Restarting the FPS reference here keeps the countdown out of the first measured
		// interval.
		oldTime_ = Time.realtimeSinceStartup ;
		startFlg_ = 1;
	}

	/// <summary>
	/// ======================================================
	/// 障害物削除
	/// ======================================================
	/// <summary>

	public virtual void masterParkDel()
	{
		// The Master course also removes objects tagged House and Snow, besides the objects of the
		// three other parks.
		GameObject[] hAllObjects;
		hAllObjects = GameObject.FindGameObjectsWithTag("House");
		foreach(GameObject lObject in hAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] tAllObjects;
		tAllObjects = GameObject.FindGameObjectsWithTag("Snow");
		foreach(GameObject lObject in tAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] jAllObjects;
		jAllObjects = GameObject.FindGameObjectsWithTag("BlueJibPark");
		foreach(GameObject lObject in jAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] wAllObjects;
		wAllObjects = GameObject.FindGameObjectsWithTag("WoodyPark");
		foreach(GameObject lObject in wAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] mAllObjects;
		mAllObjects = GameObject.FindGameObjectsWithTag("MoonNightPark");
		foreach(GameObject lObject in mAllObjects)
		{
			Destroy(lObject);
		}
	}

	/// <summary>
	/// BlueJib keeps House and Snow objects and removes only the other three parks.
	/// </summary>
	public virtual void blueJibParkDel()
	{
		GameObject[] mAllObjects;
		mAllObjects = GameObject.FindGameObjectsWithTag("MasterPark");
		foreach(GameObject lObject in mAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] tAllObjects;
		tAllObjects = GameObject.FindGameObjectsWithTag("WoodyPark");
		foreach(GameObject lObject in tAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] nAllObjects;
		nAllObjects = GameObject.FindGameObjectsWithTag("MoonNightPark");
		foreach(GameObject lObject in nAllObjects)
		{
			Destroy(lObject);
		}
	}

	/// <summary>
	/// Woody keeps House and Snow objects and removes only the other three parks.
	/// </summary>
	public virtual void WoodyParkDel()
	{
		GameObject[] mAllObjects;
		mAllObjects = GameObject.FindGameObjectsWithTag("MasterPark");
		foreach(GameObject lObject in mAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] jAllObjects;
		jAllObjects = GameObject.FindGameObjectsWithTag("BlueJibPark");
		foreach(GameObject lObject in jAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] nAllObjects;
		nAllObjects = GameObject.FindGameObjectsWithTag("MoonNightPark");
		foreach(GameObject lObject in nAllObjects)
		{
			Destroy(lObject);
		}
	}

	/// <summary>
	/// MoonNight removes House objects but keeps Snow, besides removing the other three parks.
	/// </summary>
	public virtual void MoonNightParkDel()
	{
		GameObject[] hAllObjects;
		hAllObjects = GameObject.FindGameObjectsWithTag("House");
		foreach(GameObject lObject in hAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] mAllObjects;
		mAllObjects = GameObject.FindGameObjectsWithTag("MasterPark");
		foreach(GameObject lObject in mAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] jAllObjects;
		jAllObjects = GameObject.FindGameObjectsWithTag("BlueJibPark");
		foreach(GameObject lObject in jAllObjects)
		{
			Destroy(lObject);
		}

		GameObject[] wAllObjects;
		wAllObjects = GameObject.FindGameObjectsWithTag("WoodyPark");
		foreach(GameObject lObject in wAllObjects)
		{
			Destroy(lObject);
		}
	}

	/// <summary>
	/// ======================================================
	/// 移動処理
	/// ======================================================
	/// <summary>

	public virtual void countFPS()
	{
		fpsFrame_++;
		// Uses real time, so Time.timeScale slow-downs during tricks do not affect the
		// measurement.
		float time_ = Time.realtimeSinceStartup - oldTime_;
		if (time_ >= fpsInterval) 
		{
			// Example: 10 frames counted over 0.5 real seconds gives 20 FPS, which is published to
			// D2TextSpeed before the counter restarts.
			fpsFrameRate_ =  fpsFrame_ / time_;
			D2TextSpeed.gFPS = fpsFrameRate_;
			oldTime_ = Time.realtimeSinceStartup;
			fpsFrame_ = 0;
		}
		// gCntFPS is read from D2TextSpeed; above 5 a warning appears on the second comment line,
		// and otherwise that line is cleared on every frame.
		if(D2TextSpeed.gCntFPS > 5)
		{
			D2TextCommentScript2.gComment = "CPU power low !! Out of working order !!";
		}
		else
		{
			D2TextCommentScript2.gComment = string.Empty;
		}
	}

	public virtual void Update()
	{	
		// FPS counting and the jump gap advance even before the start, so a jump is possible on
		// the first playable frame.
		countFPS();

		JumpKankaku_++;

		if(startFlg_ == 0)
		{
			return ;
		}

		if(controller_.isGrounded)
		{
			// Exact float comparison, so only a player who has fully stopped on the ground counts
			// a still frame.
			if(stopX_ == transform.position.x)
			{
				if(stopY_ == transform.position.y)
				{
					if(stopZ_ == transform.position.z)
					{
						stopCnt_ ++;
					}
				}
			}
			// On the 51st still frame the score is saved and PointScreen loads; the rest of this
			// Update still runs on that frame.
			if(stopCnt_ > 50)
			{
				Time.timeScale = defaultTimeScale_;
				D2TextCommentScript.gFontSize = wowFontSize_;
				D2TextCommentScript.gComment = "Now Loading...";
				SubPlayerScript.setLastValue();
				Application.LoadLevel("PointScreen");
			}
			stopX_  = transform.position.x;
			stopY_ = transform.position.y;
			stopZ_  = transform.position.z;

			// A jump takes priority over tumbling and approaching, and needs at least 6 frames
			// since the previous jump.
			if(InputBroker.GetButton("Jump") && JumpKankaku_ > 5)
			{
				actJamp();
				JumpKankaku_ = 0;
			}
			else if(styleType_ == "Tumble" || railGroundTumble_ == 1)
			{
				Time.timeScale = 0.2f;
				animation["Tumble"].speed = 0.8f;
				animation.Play("Tumble");
				moveDirection_.y = 20;
				Vector3 sLocalPos = transform.localPosition;
				sLocalPos.x += 2;
				transform.localPosition = sLocalPos;
				railGroundTumble_ = 0;
			}
			else
			{
				// actApproach rebuilds moveDirection_ from input, and the speed then ramps by 0.02
				// per frame toward maxSpeed_.
				actApproach();
				if(currentSpeed_ <= maxSpeed_)
				{
					currentSpeed_ += 0.02f;
				}
			}
			moveDirection_.z = moveDirection_.z + currentSpeed_;
		}
		else
		{
			// Airborne spin is allowed only for these ten grab names; handplants, cork, misty,
			// superman and rail-out tricks never spin here.
			if(	trickName_ == "LiuKang-Grab" 		|| trickName_ == "Huntony-Grab" 	|| trickName_ == "NoseMute-Grab" ||
			   	trickName_ == "DoubleTail-Grab" 	|| trickName_ == "Nose-Grab" 		|| trickName_ == "Tail-Grab" || 
				trickName_ == "TruckDriver-Grab"	|| trickName_ == "Mute-Grab"		|| trickName_ == "Japan-Grab" || trickName_ == "Safty-Grab")
			{
				// A grab with no spin input keeps "Straight" as its scored label.
				if(outS_ == string.Empty)
				{
					outS_ = "Straight";
				}
				// Spin rate in degrees per scaled second: 900 for 360, 1200 for 720 and 1650 for
				// 1080; any other target leaves 0, so the buttons turn nothing.
				int sPower = 0;
				if(gTrickAngle == 360)
				{
					sPower = 900;
				}
				else if(gTrickAngle == 720)
				{
					sPower = 1200;
				}
				else if(gTrickAngle == 1080)
				{
					sPower = 1650;
				}

				// One direction per frame, checked in the order right, left, up, down. The sign
				// guards keep currentR_ on one side of zero, and the bound stops it near the
				// target. Example: at 20 FPS and timeScale 0.3 a step is 900 × 0.015 = 13.5
				// degrees, so a 360 spin can overshoot to under 373.5, which clrComment snaps back
				// to 360.
				if(InputBroker.GetButton("Act_Right"))
				{
					if(currentR_ >= 0 && currentR_ < gTrickAngle)
					{
						transform.Rotate(0, sPower * Time.deltaTime, 0);
						currentR_ += sPower * Time.deltaTime;
						outS_ = "UnNatural";
					}
				}
				else if(InputBroker.GetButton("Act_Left"))
				{
					if(currentR_ <= 0 && currentR_ > gTrickAngle *-1)
					{
						transform.Rotate(0, -1 * sPower * Time.deltaTime, 0);
						currentR_ -= sPower * Time.deltaTime;
						outS_ = "Natural";
					}
				}
				else if(InputBroker.GetButton("Act_Up"))
				{
					if(currentR_ >= 0 && currentR_ < gTrickAngle)
					{
						transform.Rotate(sPower * Time.deltaTime, 0, 0);
						currentR_ += sPower * Time.deltaTime;
						outS_ = "FrontFlip";
					}
				}
				else if(InputBroker.GetButton("Act_Down"))
				{
					if(currentR_ <= 0 && currentR_ > gTrickAngle *-1)
					{
						transform.Rotate(-1 * sPower * Time.deltaTime, 0, 0);
						currentR_ -= sPower * Time.deltaTime;
						outS_ = "BackFlip";
					}
				}
				else
				{
					transform.Rotate(0, 0, 0);
				}
			}
		}

		// Gravity of 200 units per second squared is applied in every state after the start, and
		// Move runs every frame, so the grounded check stays current.
		moveDirection_.y = moveDirection_.y - 200 * Time.deltaTime;
		controller_.Move(moveDirection_ * Time.deltaTime);
	}


	/// <summary>
	/// ======================================================
	/// 着地判定
	/// ======================================================
	/// <summary>

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		// Touching Terrain ends the run in the same way as a stall; the name checks below still
		// run for this contact.
		if(hit.collider.gameObject.name == "Terrain")
		{
			Time.timeScale = defaultTimeScale_;
			D2TextCommentScript.gFontSize = wowFontSize_;
			D2TextCommentScript.gComment = "Now Loading...";
			SubPlayerScript.setLastValue();
			Application.LoadLevel("PointScreen");
		}
		// Landing on any course base counts as ground: clrComment scores a pending trick at
		// whatever angle it has.
		if(hit.collider.gameObject.name == "MasterPark-Base" 
		   || hit.collider.gameObject.name == "BlueJibPark-Base" 
		   || hit.collider.gameObject.name == "WoodyPark-Base" 
		   || hit.collider.gameObject.name == "MoonNightPark-Base" 
		   || hit.collider.gameObject.name == "MoonNightPark-BaseSub" 
		   )
		{
			clrComment("Ground");
		}
		// Reaching a course end turns off all five buttons, jump included; the flags are the
		// strings "true" and "false".
		if(hit.collider.gameObject.name == "MasterPark-ItemEnd"   || 
		   hit.collider.gameObject.name == "BlueJibPark-ItemEnd"  || 
		   hit.collider.gameObject.name == "WoodyPark-ItemEnd"    || 
		   hit.collider.gameObject.name == "MoonNightPark-ItemEnd")
		{
			Btn_Down.gFlg  = "false";
			Btn_Up.gFlg    = "false";
			Btn_Left.gFlg  = "false";
			Btn_Right.gFlg = "false";
			Btn_Jump.gFlg  = "false";
		}

		// WoodyPark
		if(hit.collider.gameObject.name == "WoodyPark-BariaL")
		{
			// The Woody barriers push the player 1 unit away on each contact, toward -x for the
			// left barrier and +x for the right.
			Vector3 sLocalPos = transform.localPosition;
			sLocalPos.x -= 1;
			transform.localPosition = sLocalPos;
		}
		if(hit.collider.gameObject.name == "WoodyPark-BariaR")
		{
			Vector3 sLocalPos = transform.localPosition;
			sLocalPos.x += 1;
			transform.localPosition = sLocalPos;
		}

		// MasterPark
		if(hit.collider.gameObject.name == "MasterPark-Item001A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item001")
		{
			// The arguments are the call-out text, the points added to the score and the animation
			// base. Unity calls this handler on every Move that touches the object, so points keep
			// adding for as long as contact lasts.
			actRailBoxStyle("COOL !!", 1, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item002A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item002")
		{
			actRailBoxStyle("YEAH !!", 2, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item003A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item003")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item003Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item004A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item004")
		{
			actRailBoxStyle("Oh!!", 3, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item005A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item005")
		{
			actRailBoxStyle("Oh!!", 3, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item006A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item006")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item006Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item007A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item007")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item007Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item008A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item008")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item008Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item009A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item009")
		{
			actRailBoxStyle("COOL !!", 1, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item010A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item010B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item010")
		{
			// Items 010 and 011 pay 10 points per contact, compared with 1 to 3 for the earlier
			// Master features.
			actRailBoxStyle("COOL !!", 10, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item011B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item011")
		{
			actRailBoxStyle("COOL !!", 10, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item012A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MasterPark-Item012B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MasterPark-Item012")
		{
			actRailBoxStyle("COOL !!", 5, "BoxStyle");
		}

		// BlueJibPark
		if(hit.collider.gameObject.name == "BlueJibPark-Item001A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item001B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item001")
		{
			actRailBoxStyle("YEAH !!", 3, "RailStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item002B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item002")
		{
			actRailBoxStyle("YEAH !!", 3, "RailStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item003A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item003B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item003")
		{
			actRailBoxStyle("YEAH !!", 4, "RailStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item004A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item004B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item004")
		{
			actRailBoxStyle("YEAH !!", 4, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item005A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item005")
		{
			// The one-time 330-degree yaw is guarded by currentZ_, so staying in contact does not
			// keep turning the player.
			if(currentZ_ == 0)
			{
				transform.Rotate(0, 330, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("YEAH !!", 5, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item006A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item006AR")
		{
			// The side pieces roll the player 340 or 20 degrees about z and add no points and no
			// text; they only set the animation and the style.
			if(currentZ_ == 0)
			{
				transform.Rotate(0, 0, 340);
				currentZ_ = 10;
			}
			actRailBoxStyle(string.Empty, 0, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item006AL")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(0, 0, 20);
				currentZ_ = 10;
			}
			actRailBoxStyle(string.Empty, 0, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item006B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item006")
		{
			// Levels the player but leaves currentZ_ at 10, so no further tilt applies until
			// clrComment clears it.
			if(currentZ_ == 10)
			{
				Vector3 sEuler = transform.localEulerAngles;
				sEuler.x = 0;
				sEuler.y = 0;
				sEuler.z = 0;
				transform.localEulerAngles = sEuler;
			}
			actRailBoxStyle("YEAH !!", 10, "RailStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item007A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item007")
		{
			actRailBoxStyle("YEAH !!", 4, "RailStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item008B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item008")
		{
			actRailBoxStyle("YEAH !!", 5, "RailStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item009B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item009")
		{
			actRailBoxStyle("YEAH !!", 6, "BoxStyle");
		}
		// This item is a rail fall even though its name has no "B" suffix.
		if(hit.collider.gameObject.name == "BlueJibPark-Item010")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item011A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item011B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item011")
		{
			actRailBoxStyle("YEAH !!", 5, "RailStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item012A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item012Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item013A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item013")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(340, 0, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("YEAH !!", 10, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item013Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item014A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item014B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item014")
		{
			actRailBoxStyle("YEAH !!", 3, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item015A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item015Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item016A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "BlueJibPark-Item016")
		{
			if(currentZ_ == 0)
			{
				// A 30-degree yaw for the final BlueJib box, applied once and paying 10 points per
				// contact.
				transform.Rotate(0, 30, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL STYLE!", 10, "BoxStyle");
		}

		// WoodyPark
		if(hit.collider.gameObject.name == "WoodyPark-Item001A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item001B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item001")
		{
			actRailBoxStyle("YEAH !!", 3, "RailStyle");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item002A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item002B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item002")
		{
			actRailBoxStyle("YEAH !!", 4, "RailStyle");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item003A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item003B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item003Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item004A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item004B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item004")
		{
			actRailBoxStyle("YEAH !!", 4, "RailStyle");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item005A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item005")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item005Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item006A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item006")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item006Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item007A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item007")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item007Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item008A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item008B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item008")
		{
			clrComment("Tumble");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item008Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item009A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "WoodyPark-Item009")
		{
			actRailBoxStyle("YEAH !!", 3, "BoxStyle");
		}

		// MoonNightPark
		if(hit.collider.gameObject.name == "MoonNightPark-Item001A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item001")
		{
			actRailBoxStyle("COOL !!", 1, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item001B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item002A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item002-1")
		{
			// MoonNight rails come in numbered segments: some tilt the player once, and the
			// levelling segments between them reset both the rotation and currentZ_, so the next
			// segment can tilt again.
			if(currentZ_ == 0)
			{
				transform.Rotate(340, 0, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item002-2")
		{
			if(currentZ_ == 10)
			{
				// Resetting currentZ_ to 0 here, unlike BlueJib Item006, lets segment -3 apply its
				// own tilt.
				Vector3 sEuler = transform.localEulerAngles;
				sEuler.x = 0;
				sEuler.y = 0;
				sEuler.z = 0;
				transform.localEulerAngles = sEuler;
				currentZ_ = 0;
			}
			actRailBoxStyle("COOL !!", 1, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item002-3")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(20, -10, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item002B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item003A")
		{
			styleType_ = "RailBox-Approach";
		}
		// Unlike the other numbered rails, segments that only call actRailBoxStyle leave rotation
		// and currentZ_ unchanged.
		if(hit.collider.gameObject.name == "MoonNightPark-Item003-1")
		{
			actRailBoxStyle("COOL !!", 1, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item003-2")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item003-3")
		{
			actRailBoxStyle("COOL !!", 1, "BoxStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item003B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item004A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item004Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item005A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item005Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item006A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item006-1")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(340, 10, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item006-2")
		{
			if(currentZ_ == 10)
			{
				Vector3 sEuler = transform.localEulerAngles;
				sEuler.x = 0;
				sEuler.y = 0;
				sEuler.z = 0;
				transform.localEulerAngles = sEuler;
				currentZ_ = 0;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item006-3")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(20, -10, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item006B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item007A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item007-1")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item007-2")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(340, 0, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item007-3")
		{
			if(currentZ_ == 10)
			{
				Vector3 sEuler = transform.localEulerAngles;
				sEuler.x = 0;
				sEuler.y = 0;
				sEuler.z = 0;
				transform.localEulerAngles = sEuler;
				currentZ_ = 0;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item007-4")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(20, 0, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item007B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item008A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item008-1")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item008-2")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item008-3")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item008-4")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item008B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item009A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item009Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item010A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item010")
		{
			if(currentZ_ == 0)
			{
				// Same one-time 30-degree yaw as the last BlueJib box, but worth 1 point per
				// contact.
				transform.Rotate(0, 30, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item010B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item011A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item011")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item011B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item011Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item012A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item012-1")
		{
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item012-2")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(20, 0, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item012B")
		{
			clrComment("TumbleR");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item013A")
		{
			styleType_ = "Jump-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item013Z")
		{
			clrComment("Buttom");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item014A")
		{
			styleType_ = "RailBox-Approach";
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item014-1")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(340, 10, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item014-2")
		{
			if(currentZ_ == 10)
			{
				Vector3 sEuler = transform.localEulerAngles;
				sEuler.x = 0;
				sEuler.y = 0;
				sEuler.z = 0;
				transform.localEulerAngles = sEuler;
				currentZ_ = 0;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item014-3")
		{
			if(currentZ_ == 0)
			{
				transform.Rotate(20, -10, 0);
				currentZ_ = 10;
			}
			actRailBoxStyle("COOL !!", 1, "RailStyle");
		}
		if(hit.collider.gameObject.name == "MoonNightPark-Item014B")
		{
			clrComment("TumbleR");
		}
	}

	/// <summary>
	/// ======================================================
	/// Style
	///  1: CurrentSpeed initialize
	///  2: Initialize ANimation
	/// ======================================================
	/// <summary>

	public virtual void clrComment( string pArea)
	{
		/// 一周以内の時は一周とみなす
		currentR_  = Mathf.Abs(currentR_);
		// Each full turn is accepted within a 20-degree window on either side. Example: -365
		// becomes 365, then 360; a value of 300 stays 300 and counts as short on a landing zone.
		if (currentR_ > 340 && currentR_ < 380)
		{
			currentR_ = 360;
		}
		else if (currentR_ > 700 && currentR_ < 740)
		{
			currentR_ = 720;
		}
		else if (currentR_ > 1060 && currentR_ < 1100)
		{
			currentR_ = 1080;
		}

		// A landing zone scores the trick only at 0 or an exact full turn. Any other angle records
		// "Short Angle" with 0 points and switches to Tumble, so Update tumbles on the next
		// grounded frame.
		if (pArea == "Buttom")
		{
			if(currentR_ == 0 || currentR_ == 360 || currentR_ == 720 || currentR_ == 1080 )
			{
				if(trickName_ != string.Empty)
				{
					SubPlayerScript.calcPointTrick(trickName_,(int)currentR_,outS_);
				}
				gTrickBall = string.Empty;
			}
			else
			{
				// The recorded style becomes "Tumble" below, which starts the tumble branch in
				// Update.
				SubPlayerScript.calcPointTrick("Short Angle",0,"Short Angle");
				pArea = "Tumble";
				currentSpeed_ = defSpeed_;
				gTrickBall =string.Empty;
			}
			gTrickAngle = 0;
		}
		else if(pArea == "Tumble")
		{
			// The check against styleType_ records the penalty only on the first contact; later
			// contacts see styleType_ already set to "Tumble".
			if(styleType_ != pArea)
			{
				SubPlayerScript.calcPointTrick("Short Distance",0,"Short Distance");
			}
			pArea = "Tumble";
			currentSpeed_ = defSpeed_;
			gTrickBall =string.Empty;
			gTrickAngle = 0;
		}
		else if(pArea == "TumbleR")
		{
			// The same once-only guard applies to rail falls; railGroundTumble_ triggers the
			// tumble because styleType_ becomes "TumbleR", which Update does not test.
			if(styleType_ != pArea)
			{
				SubPlayerScript.calcPointTrick("Hit or Fall from Rail",0,"Hit or Fall from Rail");
				railGroundTumble_ = 1;
			}
			pArea = "TumbleR";
			currentSpeed_ = defSpeed_;
			gTrickBall =string.Empty;
			gTrickAngle = 0;
		}
		else if(trickName_ != string.Empty)
		{
			SubPlayerScript.calcPointTrick(trickName_,(int)currentR_,outS_);
			gTrickAngle = 0;
		}
		// Every call then clears all per-trick state, restores game speed, clears the comment
		// text, levels the player, and sets up and down off and left and right on; the jump flag
		// is left unchanged.
		styleType_     = pArea;
		Time.timeScale = defaultTimeScale_;
		currentR_      = 0;
		styleType_ = pArea;
		outS_ = string.Empty;
		trickName_ = string.Empty;
		maxPower_ = 0;
		leftRight_ = string.Empty;
		D2TextCommentScript.gComment = string.Empty;
		D2TextCommentScript.gFontSize = defaultFontSize_;
		Vector3 sEuler = transform.localEulerAngles;
		sEuler.x = 0;
		sEuler.y = 0;
		sEuler.z = 0;
		transform.localEulerAngles = sEuler;

		Btn_Down.gFlg  = "false";
		Btn_Up.gFlg    = "false";
		Btn_Left.gFlg  = "true";
		Btn_Right.gFlg = "true";

		currentZ_ = 0;
	}

	/// <summary>
	/// RailStyle
	/// </summary>

	public virtual void actRailBoxStyle(string pComment,int pCount,string pAnimation)
	{
		// The font grows by one per contact up to 40, and the text is replaced only while it is
		// still growing; at 40 the previous comment stays on screen.
		if( D2TextCommentScript.gFontSize < maxFontSize_)
		{
			D2TextCommentScript.gFontSize++;
			D2TextCommentScript.gComment = pComment;
		}
		Time.timeScale = defaultTimeScale_;
		// Holding up or down plays the "-Up" or "-Down" animation and adds one bonus point.
		// Example: pCount 3 with up held adds 4.
		if(InputBroker.GetButton("Act_Up"))
		{
			animation.Play(pAnimation + "-Up");
			pCount++;
		}
		else if(InputBroker.GetButton("Act_Down"))
		{
			animation.Play(pAnimation + "-Down");
			pCount++;
		}
		else
		{
			animation.Play(pAnimation );
		}
		// actJamp reads this value as "RailStyle" or "BoxStyle" to choose a 450 out, a 270 out or
		// a small hop.
		styleType_ = pAnimation;
		D2TextScoreScript.gCount = D2TextScoreScript.gCount + pCount;
	}

	/// <summary>
	/// トリック
	/// JumpStyle
	///　１：Jampアニメーションの再生速度（速いほど早い）
	///  ２：Jampした時のY加算値（大きいほど高い）
	///  ３：Text display
	///  ４：スコア加算
	/// </summary>

	public virtual void actJamp()
	{
		// The rotation is levelled before every jump, so the tilt from a rail piece does not carry
		// into the air.
		Vector3 sEuler = transform.localEulerAngles;
		sEuler.x = 0;
		sEuler.y = 0;
		sEuler.z = 0;
		transform.localEulerAngles = sEuler;
		// On a jump approach, gTrickBall picks a grab with a lift of 80; an unknown code gives a
		// plain jump of 60.
		if(styleType_ == "Jump-Approach")
		{
			if(gTrickBall == "Mu")
			{
				trickMute(80);	// jump
			}
			else if(gTrickBall == "Ja")
			{
				trickJapan(80);	// jump
			}
			else if(gTrickBall == "Sa")
			{
				trickSafty(80);	// jump
			}
			else if(gTrickBall == "Dr")
			{
				trickTruckDriver(80);	// jump
			}
			else if(gTrickBall == "Ta")
			{
				trickTail(80);	// jump
			}
			else if(gTrickBall == "Hu")
			{
				trickHuntony(80);	// jump
			}
			else if(gTrickBall == "Li")
			{
				trickLiuKang(80);	// jump
			}
			else if(gTrickBall == "Dt")
			{
				trickDoubleTail(80);	// jump
			}
			else if(gTrickBall == "No")
			{
				trickNose(80);	// jump
			}
			else if(gTrickBall == "Nm")
			{
				trickNoseMute(80);	// jump
			}
			else if(gTrickBall == "Cj")
			{
				trickCorkJapan(80);	// jump
			}
			else if(gTrickBall == "Ms")
			{
				trickMistySafty(80);	// jump
			}
			else if(gTrickBall == "Su")
			{
				trickSuperman(80);	// jump
			}
			else
			{
				normalJump(60);	// jump

			}
		}
		else if(styleType_ == "RailStyle" )
		{
			// Leaving a rail: a target of 720 or more gives the 450 out and 360 or more the 270
			// out, both with a lift of 40; otherwise a hop of 30.
			if(gTrickAngle >= 720)
			{
				trickO450Out(40);
			}
			else if(gTrickAngle >= 360)
			{
				trickB270Out(40);
			}
			else
			{
				normalJump(30);	// jump
			}
		}
		else if(styleType_ == "BoxStyle")
		{
			if(gTrickAngle >= 720)
			{
				trickO450Out(40);
			}
			else if(gTrickAngle >= 360)
			{
				trickB270Out(40);
			}
			else
			{
				normalJump(30);	// jump
			}
		}
		else if(styleType_ == "RailBox-Approach")
		{
			// Before a rail or box, "Hm" and "Hj" give handplants with a lift of 50; any other
			// code gives a jump of 40.
			if(gTrickBall == "Hm")
			{
				trickHandMute(50);	// jump
			}
			else if(gTrickBall == "Hj")
			{
				trickHandJapan(50);	// jump
			}
			else
			{
				normalJump(40);	// jump
			}
		}
		else
		{
			// Any other state, such as Tumble, Ground or a landing zone, gives only a hop of 5.
			normalJump(5);	// jump
		}
	}

	/// <summary>
	/// Adds the lift to the current vertical speed and slows time to 0.5. Example: a lift of 60
	/// against gravity of 200 rises for about 0.3 scaled seconds.
	/// </summary>
	public virtual void normalJump(int pAgari)
	{
		Time.timeScale = 0.5f;
		animation["Jump"].speed = 0.5f;
		animation.Play("Jump");
		moveDirection_.y = moveDirection_.y + pAgari;
	}

	/// <summary>
	/// Every trick follows one pattern: time slows to 0.3 (0.2 for handplants), the animation speed
	/// follows the spin target, the lift is added, trickName_ is set for scoring and for Update's
	/// spin check, and the call-out is shown at size 50.
	/// </summary>
	public virtual void trickMute(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Mute";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Mute-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Wow ";
	}
	
	public virtual void trickJapan(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Japan";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Japan-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "OH Oh ";
	}
	public virtual void trickSafty(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Safty";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Safty-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "OH Oh ";
	}

	public virtual void trickTruckDriver(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Driver";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "TruckDriver-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "OH Double !!";
	}

	public virtual void trickTail(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Tail";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Tail-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Tail Grab !!";
	}

	public virtual void trickHandMute(int pAgari)
	{
		Time.timeScale = 0.2f;
		animationName_ = "Mute-Hand";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		// Handplant names are not in Update's grab list, so these tricks never spin in the air.
		trickName_ = "Handplant-Mute-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Handplant !!";
	}
	
	public virtual void trickHandJapan(int pAgari)
	{
		Time.timeScale = 0.2f;
		animationName_ = "Japan-Hand";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Handplant-Japan-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Handplant !!";
	}

	public virtual void trickHuntony(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Huntony";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Huntony-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Huntony ?";
	}
	
	public virtual void trickLiuKang(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "LiuKang";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "LiuKang-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "LiuKang !!";
	}

	public virtual void trickDoubleTail(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Tail2";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "DoubleTail-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Double !!";
	}

	public virtual void trickNose(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Nose";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Nose-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "OH !!";
	}

	public virtual void trickNoseMute(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Mute-Nose";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "NoseMute-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Wow !!";
	}
	
	public virtual void trickCorkJapan(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Cork-Japan";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		// The Cork720 and Misty720 names are not in Update's grab list, so their rotation comes
		// only from the animation.
		trickName_ = "Cork720-Japan-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Corkscrew !!";
	}
	public virtual void trickMistySafty(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Misty-Safty";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Misty720-Safty-Grab";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Misty !!";
	}

	public virtual void trickSuperman(int pAgari)
	{
		Time.timeScale = 0.3f;
		animationName_ = "Superman";
		animation[animationName_].speed = trickAnimationSpeed();
		animation.Play(animationName_);
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "Superman-FlontFlip";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Super !!";
	}

	/// <summary>
	/// Bigger spin targets play the grab animation slower: 0 gives 0.7, 360 gives 0.6, 720 gives
	/// 0.5 and 1080 gives 0.4; any other value keeps 0.5.
	/// </summary>
	public virtual float trickAnimationSpeed()
	{
		float sAngle = 0.5f;
		if(gTrickAngle == 0)
		{
			sAngle = 0.7f;
		}
		else if(gTrickAngle == 360)
		{
			sAngle = 0.6f;
		}
		else if(gTrickAngle == 720)
		{
			sAngle = 0.5f;
		}
		else if(gTrickAngle == 1080)
		{
			sAngle = 0.4f;
		}
		return sAngle;
	}

	public virtual void trickO450Out(int pAgari)
	{
		Time.timeScale = 0.3f;
		// Rail-out tricks use a fixed animation speed of 0.8 instead of trickAnimationSpeed.
		animation["OOpenSide450"].speed = 0.8f;
		animation.Play("OOpenSide450");
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "OpenSide 450-OUT";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Wow ";
	}

	public virtual void trickB270Out(int pAgari)
	{
		Time.timeScale = 0.3f;
		animation["BBlindSide270"].speed = 0.8f;
		animation.Play("BBlindSide270");
		moveDirection_.y = moveDirection_.y + pAgari;
		trickName_ = "BlindSide 270-OUT";
		D2TextCommentScript.gFontSize = wowFontSize_;
		D2TextCommentScript.gComment = "Wow ";
	}

	/// <summary>
	/// Approach
	/// </summary>

	public virtual void actApproach()
	{
		string pAni = string.Empty;
		if(styleType_ == "Jump-Approach")
		{
			// Both approach states turn on all four direction buttons, so up and down moves can be
			// used on the coming feature.
			pAni = "Approach-Rip";
			Btn_Down.gFlg  = "true";
			Btn_Up.gFlg    = "true";
			Btn_Left.gFlg  = "true";
			Btn_Right.gFlg = "true";
		}
		else if(styleType_ == "RailBox-Approach")
		{
			pAni = "Approach-Rip";
			Btn_Down.gFlg  = "true";
			Btn_Up.gFlg    = "true";
			Btn_Left.gFlg  = "true";
			Btn_Right.gFlg = "true";
		}
		else if(styleType_ == "Buttom")
		{
			// After a landing zone the approach plays its own run-out animation, whatever the
			// direction input.
			pAni = "Approach-Buttom";
		}
		else if(InputBroker.GetButton("Act_Right") || leftRight_ == "Right")
		{
			pAni = "Right";
		}
		else if(InputBroker.GetButton("Act_Left") || leftRight_ == "Left")
		{
			pAni = "Left";
		}
		else
		{
			pAni = "Approach";
			// The plain approach animation is slowed to 0.1 only in this idle case.
			animation["Approach"].speed = 0.1f;
		}
		animation.Play(pAni);

		// Replaces the whole vector with a side speed of ±4, which is why y and z restart from 0
		// on each grounded approach frame before Update adds currentSpeed_ and gravity.
		if(InputBroker.GetButton("Act_Right") || leftRight_ == "Right")
		{
			moveDirection_ = new Vector3(4, 0, 0);
		}
		else if(InputBroker.GetButton("Act_Left") || leftRight_ == "Left")
		{
			moveDirection_ = new Vector3(-4, 0, 0);
		}
		else
		{
			moveDirection_ = new Vector3(0, 0, 0);
		}
	}

	/// <summary>
	/// Entry
	/// </summary>
	public virtual void Main()
	{
	}

}
