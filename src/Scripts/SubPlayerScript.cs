/*
 * Scores a finished trick. calcPoint turns a trick name and rotation into points, and calcTrick
 * builds the result label. calcPointTrick adds the points to the running score, shows the label
 * and records scoring tricks in numbered preference slots that the results screen reads back.
 * setLastValue saves the running score as the course's final value.
 */
using System;
using UnityEngine;

[Serializable]
public class SubPlayerScript : MonoBehaviour
{
	/// <summary>
	/// Next trick slot to fill; it is advanced only in calcPointTrick.
	/// </summary>
	[NonSerialized]
	public static int gTrickSlot;

	public static void calcPointTrick(string pTrickName, int pOutR, string pOutS)
	{
		int sPoint = SubPlayerScript.calcPoint(pTrickName, pOutR);
		string sTrick = SubPlayerScript.calcTrick(pTrickName, pOutR, pOutS);
		D2TextScoreScript.gCount += sPoint;
		D2TextTrickScript.gTrickComment = sTrick;
		// A slot is written only while gTrickSlot is at most 12 and the trick scored, so
		// zero-point tricks are never listed.
		if (SubPlayerScript.gTrickSlot <= 12 && sPoint != 0)
		{
			PlayerPrefs.SetInt(PlayerControll.gCource + "_TrickScore_" + SubPlayerScript.gTrickSlot, sPoint);
			PlayerPrefs.SetString(PlayerControll.gCource + "_TrickName_" + SubPlayerScript.gTrickSlot, sTrick);
			SubPlayerScript.gTrickSlot++;
		}
	}

	public static void setLastValue()
	{
		// Stored under the course-prefixed "_LastValue" key, which the results screen reads as the
		// final value.
		PlayerPrefs.SetInt(PlayerControll.gCource + "_LastValue", D2TextScoreScript.gCount);
	}

	public static int calcPoint(string pTrickName, int pOutR)
	{
		int sPoint = 0;
		// Points are half the rotation, rounded toward zero, plus a fixed bonus per name:
		// Japan-Grab at 540 gives 270 + 200 = 470.
		sPoint += pOutR / 2;
		if (pTrickName == "Mute-Grab")
		{
			sPoint += 100;
		}
		else if (pTrickName == "Japan-Grab")
		{
			sPoint += 200;
		}
		else if (pTrickName == "Safty-Grab")
		{
			sPoint += 50;
		}
		else if (pTrickName == "Tail-Grab")
		{
			sPoint += 250;
		}
		else if (pTrickName == "Handplant-Mute-Grab")
		{
			sPoint += 400;
		}
		else if (pTrickName == "Handplant-Japan-Grab")
		{
			sPoint += 400;
		}
		else if (pTrickName == "Huntony-Grab")
		{
			sPoint += 500;
		}
		else if (pTrickName == "LiuKang-Grab")
		{
			sPoint += 400;
		}
		else if (pTrickName == "DoubleTail-Grab")
		{
			sPoint += 350;
		}
		else if (pTrickName == "Nose-Grab")
		{
			sPoint += 200;
		}
		else if (pTrickName == "NoseMute-Grab")
		{
			sPoint += 400;
		}
		else if (pTrickName == "TruckDriver-Grab")
		{
			sPoint += 400;
		}
		else if (pTrickName == "Superman-FlontFlip")
		{
			sPoint += 1400;
		}
		else if (pTrickName == "Cork720-Japan-Grab")
		{
			sPoint += 1500;
		}
		else if (pTrickName == "Misty720-Safty-Grab")
		{
			sPoint += 1600;
		}
		else if (pTrickName == "OpenSide 450-OUT")
		{
			sPoint += 300;
		}
		else if (pTrickName == "BlindSide 270-OUT")
		{
			sPoint += 200;
		}
		else
		{
			// Any other name, matched exactly and case-sensitively, earns only the rotation half.
			sPoint += 0;
		}
		return sPoint;
	}

	public static string calcTrick(string pTrickName, int pOutR, string pOutS)
	{
		string result;
		// The landing style pOutS chooses the label; Natural and UnNatural include the rotation,
		// as in "[SUCCESS] Natural 540 Mute-Grab".
		if (pOutS == "Natural" || pOutS == "UnNatural")
		{
			result = "[SUCCESS] " + pOutS + " " + pOutR + " " + pTrickName;
		}
		else if (pOutS == "FrontFlip" || pOutS == "BackFlip")
		{
			// Only exactly 1080 or 720 adds Triple or Double; any other rotation shows the flip
			// alone.
			if (pOutR == 1080)
			{
				result = "[SUCCESS] Triple " + pOutS + " " + pTrickName;
			}
			else if (pOutR == 720)
			{
				result = "[SUCCESS] Double " + pOutS + " " + pTrickName;
			}
			else
			{
				result = "[SUCCESS] " + pOutS + " " + pTrickName;
			}
		}
		else if (pOutS == "Straight")
		{
			result = "[SUCCESS] " + pOutS + " " + pTrickName;
		}
		else if (pTrickName == "OpenSide 450-OUT" || pTrickName == "BlindSide 270-OUT")
		{
			result = "[SUCCESS] " + pTrickName;
		}
		else if (pTrickName == "Handplant-Mute-Grab" || pTrickName == "Handplant-Japan-Grab")
		{
			result = "[SUCCESS] " + pTrickName;
		}
		else if (pTrickName == "Cork720-Japan-Grab" || pTrickName == "Misty720-Safty-Grab" || pTrickName == "Superman-FlontFlip")
		{
			result = "[SUCCESS] " + pTrickName;
		}
		else
		{
			// A trick labelled [Fail] can still have scored points in calcPoint, and
			// calcPointTrick still adds and records them.
			result = "[Fail] " + pTrickName;
		}
		return result;
	}
}
