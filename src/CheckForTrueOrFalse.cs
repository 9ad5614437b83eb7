using UnityEngine;

/// <summary>
/// Asks to confirm an answer, shows whether it was right, and opens the profile for a name at the
/// end of a game. priceMoney is what the player has won so far.
/// </summary>
public class CheckForTrueOrFalse : MonoBehaviour {

	public static CheckForTrueOrFalse instance;
	/// <summary>
	/// Static, so it outlives a level reload; set back to 0 as each game's scene wakes.
	/// </summary>
	public static long priceMoney;
	public string moneyString;
	public bool currAnswerRes;
	public string resultDescription;

	void Awake()
	{
		instance = this;
		priceMoney = 0;
		moneyString = "0";
	}

	/// <summary>
	/// Each answer button only opens the confirmation panel. UIManager.onSurityYes checks the
	/// answer under requestNo 11 to 14.
	/// </summary>
	public void OnOptionA()
	{
		askToConfirm(11, "A");
	}
	public void OnOptionB()
	{
		askToConfirm(12, "B");
	}
	public void OnOptionC()
	{
		askToConfirm(13, "C");
	}
	public void OnOptionD()
	{
		askToConfirm(14, "D");
	}

	void askToConfirm(int requestNo, string option)
	{
		UIManager.requestNo = requestNo;
		UIManager.instance.requestString.text = "Are you sure ? Is " + option + " your final answer ?";

		UIManager.instance.surityPanel.gameObject.SetActive(true);
		SoundManager.instance.OnDialogueBox();
	}

	public void trueAnswerEvent()
	{
		currAnswerRes = true;
		priceMoney = QuestionAndAnswersManager.instance.priceMoneyLong;
		moneyString = QuestionAndAnswersManager.instance.priceMoney;
		if(QuestionAndAnswersManager.queNo == 15)
		{
			SoundManager.instance.OnVictory();
		}
		else
		{
			SoundManager.instance.OnTrueAnswer();
		}
		showResult("Right answer! You win ₹ " + moneyString + ".");
	}

	/// <summary>
	/// priceMoney keeps what the earlier rounds won.
	/// </summary>
	public void falseAnswerEvent()
	{
		currAnswerRes = false;
		SoundManager.instance.OnLose();
		showResult("Wrong answer! The answer is " + QuestionAndAnswersManager.instance.trueAnswer + ".");
	}

	void showResult(string result)
	{
		UIManager.instance.queAnsPanel.gameObject.SetActive(false);
		UIManager.instance.descriptionSprite.gameObject.SetActive(true);
		UIManager.instance.resultDesc.text = result + " " + resultDescription;
	}

	/// <summary>
	/// Saves which lifelines were used, then opens the profile for a name. score holds the amount
	/// without '₹ ', as HomeScreenUI.OnBackFromProfile saves it as the high score.
	/// </summary>
	public void setProfile()
	{
		PlayerPrefs.SetInt("life5050", UIManager.is5050Used ? 1 : 0);
		PlayerPrefs.SetInt("lifeAud", UIManager.isAudUsed ? 1 : 0);
		PlayerPrefs.SetInt("lifePhone", UIManager.isPhoneUsed ? 1 : 0);
		PlayerPrefs.SetInt("lifeChangeQue", UIManager.isChangeQueUsed ? 1 : 0);

		HomeScreenUI.instance.OnProfile();
		HomeScreenUI.instance.score.text = moneyString;
		HomeScreenUI.instance.playerName.text = "Type your name here!";
		HomeScreenUI.instance.playerProfileTextBox.enabled = true;
		HomeScreenUI.instance.playerProfileTextBox.GetComponent<Collider>().enabled = true;
	}
}
