/*
 * Builds the results screen for the course stored under the "Cource" preference. Start clears the
 * shared display strings and restores the speed buttons. It then reveals the stored high score, up
 * to twelve trick lines, the bonus and the total at half-second steps, and types out a new-record
 * message letter by letter. The display components read these static strings every frame, so
 * assigning a field is enough to show it. The class also supplies the evaluation domain, imports
 * and assemblies that Evaluator.Eval needs to run the slot-clearing scripts.
 */
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityScript.Scripting;
using UnityScript.Scripting.Pipeline;

[Serializable]
public class PointScreen : MonoBehaviour, IEvaluationDomainProvider
{
	/// <summary>
	/// Course name read at the start of Start; it prefixes every preference key read on this
	/// screen.
	/// </summary>
	[NonSerialized]
	public static string gCource = string.Empty;

	private EvaluationDomain evaluationDomain;

	[Serializable]
	public class ScoreEvalContext : EvaluationContext
	{
		public int scorecount;

		public int InitSlot;

		public string Speed_;

		public int maxValue;

		public int TrickSlot;

		public int score;

		public string trick;

		public string trickandscore;

		public int lastValue;

		public ScoreEvalContext(IEvaluationDomainProvider container)
			: base(container)
		{
		}

		public ScoreEvalContext()
		{
		}
	}

	public virtual void Awake()
	{
	}

	public virtual void OnDestroy()
	{
	}

	/// <summary>
	/// Maps slot 1 to 12 to the matching static display string; any other slot number is ignored.
	/// </summary>
	private static void setTrickText(int pSlot, string pText)
	{
		switch (pSlot)
		{
			case 1: Point_Trick_1.gTrick_1 = pText; break;
			case 2: Point_Trick_2.gTrick_2 = pText; break;
			case 3: Point_Trick_3.gTrick_3 = pText; break;
			case 4: Point_Trick_4.gTrick_4 = pText; break;
			case 5: Point_Trick_5.gTrick_5 = pText; break;
			case 6: Point_Trick_6.gTrick_6 = pText; break;
			case 7: Point_Trick_7.gTrick_7 = pText; break;
			case 8: Point_Trick_8.gTrick_8 = pText; break;
			case 9: Point_Trick_9.gTrick_9 = pText; break;
			case 10: Point_Trick_10.gTrick_10 = pText; break;
			case 11: Point_Trick_11.gTrick_11 = pText; break;
			case 12: Point_Trick_12.gTrick_12 = pText; break;
		}
	}

	public virtual IEnumerator Start()
	{
		ScoreEvalContext locals = new ScoreEvalContext(this);
		PointScreen.gCource = PlayerPrefs.GetString("Cource");
		locals.scorecount = 0;
		// Statics keep their values between scene loads, so each text from a previous visit is
		// blanked before the new results are revealed.
		Point_High_Score.gHigh_Score = string.Empty;
		Point_Bonus_Score.gBonus_Score = string.Empty;
		Point_Total_Score.gTotal_Score = string.Empty;
		Point_High_Score_Comment.gHigh_Score_Comment = string.Empty;
		for (locals.InitSlot = 1; locals.InitSlot <= 12; locals.InitSlot++)
		{
			// Evaluates a script such as Point_Trick_3.gTrick_3=''; once per slot, blanking all
			// twelve trick lines.
			Evaluator.Eval(locals, "Point_Trick_" + locals.InitSlot + ".gTrick_" + locals.InitSlot + "='';");
		}
		// Any stored value other than Easy or Hard, including an empty or missing one, selects
		// Normal.
		locals.Speed_ = PlayerPrefs.GetString("Speed");
		if (locals.Speed_ == "Easy")
		{
			SpeedEasy.gFlg = "true";
			SpeedNormal.gFlg = "false";
			SpeedHard.gFlg = "false";
		}
		else if (locals.Speed_ == "Hard")
		{
			SpeedEasy.gFlg = "false";
			SpeedNormal.gFlg = "false";
			SpeedHard.gFlg = "true";
		}
		else
		{
			SpeedEasy.gFlg = "false";
			SpeedNormal.gFlg = "true";
			SpeedHard.gFlg = "false";
		}
		// A course with no stored maximum reads as 0.
		locals.maxValue = PlayerPrefs.GetInt(PointScreen.gCource + "_MaxValue");
		Point_High_Score.gHigh_Score = PointScreen.gCource + " Park   High Score : " + locals.maxValue;
		yield return new WaitForSeconds(0.5f);
		locals.TrickSlot = 1;
		// Slots are visited in order from 1 to 12; only slots with a nonempty name are shown, each
		// followed by a half-second pause.
		while (locals.TrickSlot <= 12)
		{
			locals.score = PlayerPrefs.GetInt(PointScreen.gCource + "_TrickScore_" + locals.TrickSlot);
			locals.trick = PlayerPrefs.GetString(PointScreen.gCource + "_TrickName_" + locals.TrickSlot);
			// Every slot's score is summed, shown or not; for example slots scoring 470 and 350
			// give 820.
			locals.scorecount = locals.scorecount + locals.score;
			if (locals.trick != string.Empty)
			{
				locals.trickandscore = locals.trick + " ( " + locals.score + " ) ";
				// The line text has the form "3. Mute-Grab ( 370 ) ".
				PointScreen.setTrickText(locals.TrickSlot, locals.TrickSlot + ". " + locals.trickandscore);
				yield return new WaitForSeconds(0.5f);
			}
			locals.TrickSlot++;
		}
		locals.lastValue = PlayerPrefs.GetInt(PointScreen.gCource + "_LastValue");
		// Bonus is the stored final value minus the summed trick scores, never below 0; a final
		// value of 1500 with tricks summing to 1200 shows 300.
		if (locals.lastValue - locals.scorecount >= 0)
		{
			Point_Bonus_Score.gBonus_Score = "RailStyle Score : " + (locals.lastValue - locals.scorecount);
		}
		else
		{
			Point_Bonus_Score.gBonus_Score = "RailStyle Score : 0";
		}
		yield return new WaitForSeconds(0.5f);
		// A final value of 0 or less shows a total of 0 with the course-out note.
		if (locals.lastValue > 0)
		{
			Point_Total_Score.gTotal_Score = "Total Score : " + locals.lastValue;
		}
		else
		{
			Point_Total_Score.gTotal_Score = "Total Score : 0 ( Cource Out ) ";
		}
		// Only a strictly higher final value counts as a record; each step adds text after a 0.1
		// second wait.
		if (locals.lastValue > locals.maxValue)
		{
			Point_High_Score_Comment.gHigh_Score_Comment = "N";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "Ne";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New ";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New ";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New S";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New Sc";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New Sco";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New Scor";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New Score";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New Score ";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New Score !";
			yield return new WaitForSeconds(0.1f);
			Point_High_Score_Comment.gHigh_Score_Comment = "New Score !!";
			// The record is written only after the last step of the message, under
			// PlayerControll.gCource plus "_MaxValue".
			PlayerPrefs.SetInt(PlayerControll.gCource + "_MaxValue", locals.lastValue);
		}
	}

	public virtual void Update()
	{
		// Holding Home, Escape or the Menu key in any frame quits the application.
		if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
		{
			Application.Quit();
		}
	}

	public EvaluationDomain GetEvaluationDomain()
	{
		// Created on first request and reused for later calls.
		return evaluationDomain ?? (evaluationDomain = new EvaluationDomain());
	}

	public string[] GetImports()
	{
		// Namespaces the evaluated scripts can use without qualification.
		return new string[]
		{
			"UnityEngine",
			"System.Collections"
		};
	}

	public Assembly[] GetAssemblyReferences()
	{
		return EvalAssemblyReferences.Value;
	}
}
