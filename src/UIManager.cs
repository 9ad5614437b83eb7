/*
 * Drives the quiz screen: the answer options, the prize ladder, four life-lines and a shared
 * yes/no confirmation panel. Any action that needs confirming stores a code in the static
 * requestNo, writes its prompt and opens surityPanel. onSurityYes then dispatches on that code to
 * a life-line (1 to 4), an answer check for option A to D (11 to 14) or leaving the game (15).
 * resetAlphas runs after an answer has been judged and either moves to the next round, records the
 * high score or reloads the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;



public class UIManager : MonoBehaviour {

	public UILabel questionString;
	public UILabel opt1;
	public UILabel opt2;
	public UILabel opt3;
	public UILabel opt4;
	public UIButton life5050;
	public UIButton selectedLifeLine;
	public UIButton lifeAud;
	public UIButton lifePhone;
	public UIButton lifePhoneAnswer;
	public UILabel lifePhoneAnswerLabel;
	public UIButton lifeChangeQue;
	public UIButton AudioOnTheSpot;
	public UIButton twitter;

	public UILabel resultDesc;
	public static UIManager instance;
	public UISprite priceMoney;
	public UISprite descriptionSprite;
	public UIPanel queAnsPanel;
	public int questionNumber;
	public UILabel[] priceMoneyArray;
	public UILabel victoryPriceSprite;
	public UIPanel surityPanel;
	public UILabel requestString;
	/// <summary>
	/// Confirmation code read by onSurityYes; the dispatch there gives the meaning of each value.
	/// </summary>
	public static int requestNo;
	public string requestText;
	/// <summary>
	/// Indexed 0 for audience poll, 1 for phone, 2 for change question and 3 for 50:50, as used in
	/// onSurityYes and resetAlphas.
	/// </summary>
	public Sprite[] lifeDisabled;

	/// <summary>
	/// Needs at least twelve sprites, three per option, as picked in onSureAudiencePoll.
	/// </summary>
	public Sprite[] audiencePoll;
	public UIButton audiencePollPanel;
	public UIButton phonePanel;
	/// <summary>
	/// Set once the phone life-line is confirmed. From then on, every move to the next question
	/// hides the phone answer again.
	/// </summary>
	bool lifePhoneUsed;
	public Sprite phoneCalling;
	public UILabel connectingLable;

	public static bool isPhoneUsed;
	public static bool isAudUsed;
	public static bool is5050Used;
	public static bool isChangeQueUsed;

	public Camera cameraMain;
	public GameObject questionAndAnswerManager;

	void Start()
	{
		questionNumber = 0;
		is5050Used = isAudUsed = isPhoneUsed = isChangeQueUsed = false;

		// Keeps the screen awake during play; the second assignment replaces the first.
		Screen.sleepTimeout = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}
	void Awake()
	{
		instance = this;
	}
	// Update is called once per frame
	void Update () 
	{
		// Pressing Escape anywhere except the home screen asks to leave the game, as request 15.
		if(Input.GetKeyDown(KeyCode.Escape) && !HomeScreenUI.instance.homeSprite.gameObject.activeSelf)
		{
			requestNo = 15;
			requestString.text = "Are you sure ? you want to leave the game ?";

			surityPanel.gameObject.SetActive(true);
			SoundManager.instance.OnDialogueBox();
		}

		if(HomeScreenUI.instance.profilePanel.gameObject.activeSelf)
		{
			// GetKey is true on every frame the key is held, so the banner reload and panel close
			// repeat for as long as Escape stays down.
			if(Input.GetKey(KeyCode.Escape))
			{
				
				questionAndAnswerManager.GetComponent<QuestionAndAnswersManager>().reloadBanner();
				HomeScreenUI.instance.profilePanel.gameObject.SetActive(false);
			}
		}
	}

	public void lifeLine5050()
	{
		life5050.GetComponent<Animator>().SetTrigger("select5050");
		// The flag is set as soon as the prompt opens, before the player chooses Yes or No.
		is5050Used = true;

		requestNo = 4;
		requestString.text = "Are you sure ? You want to use your life-line 50:50 ?";

		surityPanel.gameObject.SetActive(true);
		SoundManager.instance.OnDialogueBox();
	}
	public void lifeLineAudiencePoll()
	{
		lifeAud.GetComponent<Animator>().SetTrigger("selectAud");
		isAudUsed = true;
		requestNo = 1;
		requestString.text = "Are you sure ? You want to use your life-line AudiencePoll ?";

		surityPanel.gameObject.SetActive(true);
		SoundManager.instance.OnDialogueBox();
	}
	public void lifeLinePhoneFriend()
	{
		lifePhone.GetComponent<Animator>().SetTrigger("selectPhone");
		isPhoneUsed = true;
		requestNo = 2;
		requestString.text = "Are you sure ? You want to use your life-line Phone-O-Friend ?";

		surityPanel.gameObject.SetActive(true);
		SoundManager.instance.OnDialogueBox();
	}
	public void lifeLineChangeQuestion()
	{
		lifeChangeQue.GetComponent<Animator>().SetTrigger("selectChangeQue");
		isChangeQueUsed = true;
		requestNo = 3;
		requestString.text = "Are you sure ? You want to use your life-line QuestionReplace ?";

		surityPanel.gameObject.SetActive(true);
		SoundManager.instance.OnDialogueBox();
	}

	public void facebookSelect()
	{
	}

	public void twitterSelect()
	{
		twitter.GetComponent<Animator>().SetTrigger("selectTwitter");
	}


	public void priceMoneyAlphaSetup(int currentQueNumber)
	{
		Color queColor;
		
		// Dims all fifteen prize labels to 30% alpha, then restores full alpha on the current one.
		// For round 1 the index is 0.
		for(int i =0; i<15; i++)
		{
			queColor = priceMoneyArray[i].color;
			queColor.a = 0.3f;
			priceMoneyArray[i].color = queColor;
		}
		queColor = priceMoneyArray[currentQueNumber].color;
		queColor.a = 1f;
		priceMoneyArray[currentQueNumber].color = queColor;
	}

	/// <summary>
	/// Despite its name, this method moves the game on according to the answer result stored in
	/// CheckForTrueOrFalse.currAnswerRes.
	/// </summary>
	public void resetAlphas()
	{
		SoundManager.instance.OnLifeLine();
		if (CheckForTrueOrFalse.instance.currAnswerRes)
		{
			// A correct answer on round 15 wins the top prize, which is saved as the high score
			// without comparing it to the stored one.
			if(QuestionAndAnswersManager.queNo == 15)
			{

				instance.victoryPriceSprite.text = "₹ 7,00,00,000";
				CheckForTrueOrFalse.priceMoney = 70000000;
				CheckForTrueOrFalse.instance.moneyString = "7,00,00,000";
				PlayerPrefs.SetString("highScore",CheckForTrueOrFalse.instance.moneyString);
				PlayerPrefs.SetInt("highScoreInt",(int)CheckForTrueOrFalse.priceMoney);
				CheckForTrueOrFalse.instance.setProfile ();
			}
			else
			{
				
				// Hides the phone life-line's answer and leaves its button disabled, showing its
				// used sprite at normal scale.
				if(lifePhoneUsed)
				{
					connectingLable.gameObject.SetActive(false);
					lifePhone.GetComponent<TweenScale>().enabled = false;
					lifePhoneAnswer.gameObject.SetActive(false);
					lifePhone.enabled = false;
					lifePhone.normalSprite = lifeDisabled[1].name;
					lifePhone.transform.localScale = new Vector3(1f,1f,1f);
				}

				audiencePollPanel.gameObject.SetActive(false);
				descriptionSprite.gameObject.SetActive(false);
				queAnsPanel.gameObject.SetActive(true);
				// queNo must be increased before loadQuestion, because loadQuestion reads it to
				// choose the prize and the question band.
				QuestionAndAnswersManager.queNo++;
				QuestionAndAnswersManager.instance.loadQuestion();
				// Re-enables any options whose colliders were turned off by 50:50.
				opt1.parent.GetComponent<Collider>().enabled = true;
				opt2.parent.GetComponent<Collider>().enabled = true;
				opt3.parent.GetComponent<Collider>().enabled = true;
				opt4.parent.GetComponent<Collider>().enabled = true;
				queAnsPanel.alpha = 1f;

			}
		}
		else
		{
			// A wrong answer saves the amount won only if it beats the stored score. GetInt
			// returns 0 when nothing has been stored, so the first loss with any winnings counts.
			// Otherwise loadInterstitial shows an ad and reloads the scene.
			if(CheckForTrueOrFalse.priceMoney > PlayerPrefs.GetInt("highScoreInt"))
			{
				PlayerPrefs.SetString("highScore",CheckForTrueOrFalse.instance.moneyString);
				PlayerPrefs.SetInt("highScoreInt",(int)CheckForTrueOrFalse.priceMoney);
				HomeScreenUI.instance.restart = true;
				CheckForTrueOrFalse.instance.setProfile();
			}
			else
			{
				loadInterstitial();
			}
			
		}
	}

	public void loadInterstitial()
	{
		cameraMain.GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		// Reloading the current scene rebuilds the objects, and their Start methods reset the
		// static life-line flags and queNo.
		Application.LoadLevel(Application.loadedLevel);

	}

	public void onSurityYes()
	{
		SoundManager.instance.OnClick();
		switch(requestNo)
		{
		case 1:
			
			onSureAudiencePoll();
			lifeAud.normalSprite = lifeDisabled[0].name;
			break;
		case 2:
			
			// Runs as a coroutine because the phone answer appears only after a four-second wait.
			StartCoroutine(onSurePhoneOFriend());
			lifePhoneUsed = true;
			break;
		case 3:
			onSureChangeQuestion();
			lifeChangeQue.normalSprite = lifeDisabled[2].name;
		
			break;

		case 4:
			 onSureFiftyFifty();
			life5050.normalSprite = lifeDisabled[3].name;
			break;

		// Cases 11 to 14 confirm options A to D. An option counts as right when its label text
		// equals the stored answer text.
		case 11:
			if(opt1.text == QuestionAndAnswersManager.instance.trueAnswer)
			{
				CheckForTrueOrFalse.instance.trueAnswerEvent();
			}
			else
			{
				CheckForTrueOrFalse.instance.falseAnswerEvent();
			}
			break;
			
		case 12:
			if(opt2.text == QuestionAndAnswersManager.instance.trueAnswer)
			{
				CheckForTrueOrFalse.instance.trueAnswerEvent();
			}
			else
			{
				CheckForTrueOrFalse.instance.falseAnswerEvent();
			}	
			break;
			
		case 13:
			if(opt3.text == QuestionAndAnswersManager.instance.trueAnswer)
			{
				CheckForTrueOrFalse.instance.trueAnswerEvent();
			}
			else
			{
				CheckForTrueOrFalse.instance.falseAnswerEvent();
			}
			break;
			
		case 14:
			if(opt4.text == QuestionAndAnswersManager.instance.trueAnswer)
			{
				CheckForTrueOrFalse.instance.trueAnswerEvent();
			}
			else
			{
				CheckForTrueOrFalse.instance.falseAnswerEvent();
			}
			break;

		case 15:
			loadInterstitial();
			break;
		}
		
		surityPanel.gameObject.SetActive(false);
	}

	void onSureFiftyFifty()
	{
		life5050.enabled = false;
		int falseOptionCount = 0;
		// Checks the options in the order C, A, D, B and blanks the first two wrong ones. For
		// example, with B correct, C and A are cleared and D stays. A blanked option no longer
		// matches the answer, and its collider is off so it can't be picked.
		if(opt3.text != QuestionAndAnswersManager.instance.trueAnswer && falseOptionCount< 2)
		{
			falseOptionCount++;
			opt3.text = string.Empty;
			opt3.parent.GetComponent<Collider>().enabled = false;
		}
		if(opt1.text != QuestionAndAnswersManager.instance.trueAnswer && falseOptionCount< 2)
		{
			falseOptionCount++;
			opt1.text =  string.Empty;
			opt1.parent.GetComponent<Collider>().enabled = false;
		}
		if(opt4.text != QuestionAndAnswersManager.instance.trueAnswer && falseOptionCount< 2)
		{
			falseOptionCount++;
			opt4.text =  string.Empty;
			opt4.parent.GetComponent<Collider>().enabled = false;
		}
		if(opt2.text != QuestionAndAnswersManager.instance.trueAnswer && falseOptionCount< 2)
		{
			falseOptionCount++;
			opt2.text =  string.Empty;
			opt2.parent.GetComponent<Collider>().enabled = false;
		}
		SoundManager.instance.OnLifeLine();
	}
	void onSureAudiencePoll()
	{
		lifeAud.enabled = false;
		audiencePollPanel.gameObject.SetActive(true);
		audiencePollPanel.enabled = true;
		Debug.Log ("answer");
		// Each correct option maps to a band of three sprites: A uses 0 to 2, B 3 to 5, C 6 to 8
		// and D 9 to 11. If no option matches, the previous sprite stays.
		if (opt1.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			audiencePollPanel.normalSprite =  audiencePoll[UnityEngine.Random.Range(0, 3)].name;
			Debug.Log ("A answer");
		}
		if (opt2.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			audiencePollPanel.normalSprite =audiencePoll[UnityEngine.Random.Range(3, 6)].name;
			Debug.Log ("B answer");
		}
		if (opt3.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			audiencePollPanel.normalSprite = audiencePoll[UnityEngine.Random.Range(6, 9)].name;
			Debug.Log ("c answer");
		}
		if (opt4.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			audiencePollPanel.normalSprite = audiencePoll[UnityEngine.Random.Range(9, 12)].name;
			Debug.Log ("d answer");
		}
		SoundManager.instance.OnLifeLine();
	}
	IEnumerator onSurePhoneOFriend()
	{
		phonePanel.gameObject.SetActive(true);
		phonePanel.enabled = true;
		phonePanel.normalSprite = phoneCalling.name;
		connectingLable.gameObject.SetActive(true);
		// The connecting label stays visible after the wait until resetAlphas hides it.
		yield return new WaitForSeconds(4f);
		SoundManager.instance.OnLifeLine();
		phonePanel.gameObject.SetActive(false);
		lifePhoneAnswer.gameObject.SetActive(true);
		phonePanel.enabled = false;
		// If no option matches the answer, the label keeps whatever letter it showed before.
		if (opt1.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			lifePhoneAnswerLabel.text = "A";
		}
		if (opt2.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			lifePhoneAnswerLabel.text = "B";

		}
		if (opt3.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			lifePhoneAnswerLabel.text = "C";
		}
		if (opt4.text == QuestionAndAnswersManager.instance.trueAnswer) 
		{
			lifePhoneAnswerLabel.text = "D";
		}
		lifePhone.GetComponent<Animator>().enabled = false;
		lifePhoneAnswer.GetComponent<Animator>().enabled = false;
		lifePhone.GetComponent<TweenScale>().enabled = true;
		lifePhoneAnswer.GetComponent<TweenScale>().enabled = true;
		lifePhone.enabled = false;

	}
	void onSureChangeQuestion()
	{
		SoundManager.instance.OnLifeLine();
		lifeChangeQue.enabled = false;
		// Loads a new question for the same round, so the prize and the question band stay the
		// same.
		QuestionAndAnswersManager.instance.loadQuestion();
		opt1.parent.GetComponent<Collider>().enabled = true;
		opt2.parent.GetComponent<Collider>().enabled = true;
		opt3.parent.GetComponent<Collider>().enabled = true;
		opt4.parent.GetComponent<Collider>().enabled = true;
	}

	public void onSurityNo()
	{
		SoundManager.instance.OnClick();
		surityPanel.gameObject.SetActive(false);
	}

	//Cross promotion
	public void OnKBCAdvanced()
	{
		// Each of these four handlers opens the store page of another app.
		Application.OpenURL("market://details?id=com.draderia.kbc.quiz.education.knowledge");
	}
	public void OnHiddenObj()
	{
		Application.OpenURL("market://details?id=com.draderia.kids.find.hidden.toys");
	}
	public void OnMath()
	{
		Application.OpenURL("market://details?id=com.talrinor.maths.challenges.education.kids");
	}
	public void OnBasketBall()
	{
		Application.OpenURL("market://details?id=com.draderia.us.basketball3d.tournament");
	}
}
