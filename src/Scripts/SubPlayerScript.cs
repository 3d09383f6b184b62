using System;
using UnityEngine;

[Serializable]
public class SubPlayerScript : MonoBehaviour
{
	[NonSerialized]
	public static int gkeyString;

	public static void calcPointTrick(string pTrickName, int pOutR, string pOutS)
	{
		int num = SubPlayerScript.calcPoint(pTrickName, pOutR);
		string text = SubPlayerScript.calcTrick(pTrickName, pOutR, pOutS);
		D2TextScoreScript.gCount += num;
		D2TextTrickScript.gTrickComment = text;
		if (SubPlayerScript.gkeyString <= 12 && num != 0)
		{
			PlayerPrefs.SetInt(PlayerControll.gCource + "_TrickScore_" + SubPlayerScript.gkeyString, num);
			PlayerPrefs.SetString(PlayerControll.gCource + "_TrickName_" + SubPlayerScript.gkeyString, text);
			SubPlayerScript.gkeyString++;
		}
	}

	public static void setLastValue()
	{
		PlayerPrefs.SetInt(PlayerControll.gCource + "_LastValue", D2TextScoreScript.gCount);
	}

	public static int calcPoint(string pTrickName, int pOutR)
	{
		int num = 0;
		num += pOutR / 2;
		if (pTrickName == "Mute-Grab")
		{
			num += 100;
		}
		else if (pTrickName == "Japan-Grab")
		{
			num += 200;
		}
		else if (pTrickName == "Safty-Grab")
		{
			num += 50;
		}
		else if (pTrickName == "Tail-Grab")
		{
			num += 250;
		}
		else if (pTrickName == "Handplant-Mute-Grab")
		{
			num += 400;
		}
		else if (pTrickName == "Handplant-Japan-Grab")
		{
			num += 400;
		}
		else if (pTrickName == "Huntony-Grab")
		{
			num += 500;
		}
		else if (pTrickName == "LiuKang-Grab")
		{
			num += 400;
		}
		else if (pTrickName == "DoubleTail-Grab")
		{
			num += 350;
		}
		else if (pTrickName == "Nose-Grab")
		{
			num += 200;
		}
		else if (pTrickName == "NoseMute-Grab")
		{
			num += 400;
		}
		else if (pTrickName == "TruckDriver-Grab")
		{
			num += 400;
		}
		else if (pTrickName == "Superman-FlontFlip")
		{
			num += 1400;
		}
		else if (pTrickName == "Cork720-Japan-Grab")
		{
			num += 1500;
		}
		else if (pTrickName == "Misty720-Safty-Grab")
		{
			num += 1600;
		}
		else if (pTrickName == "OpenSide 450-OUT")
		{
			num += 300;
		}
		else if (pTrickName == "BlindSide 270-OUT")
		{
			num += 200;
		}
		else
		{
			num += 0;
		}
		return num;
	}

	public static string calcTrick(string pTrickName, int pOutR, string pOutS)
	{
		string result;
		if (pOutS == "Natural" || pOutS == "UnNatural")
		{
			result = "[SUCCESS] " + pOutS + " " + pOutR + " " + pTrickName;
		}
		else if (pOutS == "FrontFlip" || pOutS == "BackFlip")
		{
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
			result = "[Fail] " + pTrickName;
		}
		return result;
	}
}
