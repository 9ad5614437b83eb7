/*
 * Picks and shows the question for each of fifteen rounds. The static round counter queNo is set
 * to 1 in Start and increased by UIManager after each correct answer. For each round it chooses a
 * prize and a band of rows in QuestionAndAnswers.questionArray. loadQuestion copies one random row
 * from that band into fields and pushes it to UIManager's labels and prize ladder, and hands the
 * description to CheckForTrueOrFalse. Later rounds use narrower bands further down the array.
 */
using System;
using UnityEngine;

public enum State
{
    general,
    gk,
    entertainment,
    sport,
    politics,
    history,
    science
}
public class QuestionAndAnswersManager : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, so other scripts can reach the scene's instance through it once Awake has run.
	/// </summary>
	public static QuestionAndAnswersManager instance;
	
	public string questionStr;
	public string optionA;
	public string optionB;
	public string optionC;
	public string optionD;
	public string trueAnswer;
	public string answerDicsription;
	public State current;
	/// <summary>
	/// Static, so UIManager can read and increment it without a reference; loadQuestion handles
	/// rounds 1 to 15.
	/// </summary>
	public static int queNo;
	public string priceMoney;
	public long priceMoneyLong;
	public UILabel priceMoneyCurrentQue;

	public Transform moneyPriceSprite;
	public Transform moneyPriceExpandButton;

	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start () 
	{
		queNo = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void loadQuestion()
	{
	
		// Stays 0 if queNo is outside 1 to 15, so row 0 is loaded and the prize fields keep their
		// previous values.
		int queArrayToLoad = 0;
		
		switch (queNo) 
		{
			case 1:
				// Integer Random.Range excludes the upper bound, so round 1 draws rows 0 to 49 and
				// round 15 draws 330 to 337. The array therefore needs at least 338 rows.
				queArrayToLoad = UnityEngine.Random.Range(0, 50);
				// priceMoney is display text using lakh/crore digit grouping, and priceMoneyLong
				// holds the same amount as a number.
				priceMoney = "5000";
				priceMoneyLong = 5000;
				break;

			case 2:
				queArrayToLoad = UnityEngine.Random.Range(50, 90);
				priceMoney = "10,000";
				priceMoneyLong = 10000;
				break;

			case 3:
				queArrayToLoad = UnityEngine.Random.Range(90, 120);
				priceMoney = "20,000";
				priceMoneyLong = 20000;
				break;

			case 4:
				// Rounds 4, 8 and 12 refresh the banner ad before the question is loaded.
				reloadBanner();
				queArrayToLoad = UnityEngine.Random.Range(120, 150);
				priceMoney = "40,000";
				priceMoneyLong = 40000;
				break;
			case 5:
				queArrayToLoad = UnityEngine.Random.Range(150, 180);
				priceMoney = "80,000";
				priceMoneyLong = 80000;
				break;
			case 6:
				queArrayToLoad = UnityEngine.Random.Range(180, 210);
				priceMoney = "1,60,000";
				priceMoneyLong = 160000;
				break;
			case 7:
				queArrayToLoad = UnityEngine.Random.Range(210, 230);
				priceMoney = "3,20,000";
				priceMoneyLong = 320000;
				break;
			case 8:
				reloadBanner();
				queArrayToLoad = UnityEngine.Random.Range(230, 250);
				priceMoney = "6,40,000";
				priceMoneyLong = 640000;
				break;
			
			case 9:
				queArrayToLoad = UnityEngine.Random.Range(250, 270);
				priceMoney = "12,50,000";
				priceMoneyLong = 1250000;
				break;

			case 10:
				queArrayToLoad = UnityEngine.Random.Range(270, 290);
				priceMoney = "25,00,000";
				priceMoneyLong = 2500000;
				break;
			case 11:
				queArrayToLoad = UnityEngine.Random.Range(290, 300);
				priceMoney = "50,00,000";
				priceMoneyLong = 5000000;
				break;
			case 12:
				reloadBanner();
				queArrayToLoad = UnityEngine.Random.Range(300, 310);
				priceMoney = "1,00,00,000";
				priceMoneyLong = 10000000;
				break;
			case 13:
				queArrayToLoad = UnityEngine.Random.Range(310, 320);
				priceMoney = "3,00,00,000";
				priceMoneyLong = 30000000;
				break;
			case 14:
				queArrayToLoad = UnityEngine.Random.Range(320, 330);
				priceMoney = "5,00,00,000";
				priceMoneyLong = 50000000;
				break;
			case 15:
				queArrayToLoad = UnityEngine.Random.Range(330, 338);
				priceMoney = "7,00,00,000";
				priceMoneyLong = 70000000;
				break;
		}
		priceMoneyCurrentQue.text = "₹ " + priceMoney;

		    UIManager.instance.victoryPriceSprite.text = "₹ " + priceMoney;
		// Columns 0 to 6 of a row hold the question, options A to D, the correct answer and the
		// description. The answer is stored as option text, not as a letter, and UIManager
		// compares it with the option labels.
		questionStr = QuestionAndAnswers.instance.questionArray [queArrayToLoad, 0];
		optionA = QuestionAndAnswers.instance.questionArray [queArrayToLoad, 1];
		optionB = QuestionAndAnswers.instance.questionArray [queArrayToLoad, 2];
		optionC = QuestionAndAnswers.instance.questionArray [queArrayToLoad, 3];
		optionD = QuestionAndAnswers.instance.questionArray [queArrayToLoad, 4];
		trueAnswer = QuestionAndAnswers.instance.questionArray [queArrayToLoad, 5];
		answerDicsription = QuestionAndAnswers.instance.questionArray[queArrayToLoad, 6];

		// Converts the 1-based round into the 0-based index of the prize label to highlight.
		UIManager.instance.priceMoneyAlphaSetup(queNo -1);

		UIManager.instance.questionString.text = questionStr;
		UIManager.instance.opt1.text = optionA;
		UIManager.instance.opt2.text = optionB;
		UIManager.instance.opt3.text = optionC;
		UIManager.instance.opt4.text = optionD;

		CheckForTrueOrFalse.instance.resultDescription = answerDicsription;
	}

	public void reloadBanner()
	{
		// Needs the main camera to carry GoogleMobileAdsDemoScript with a bannerView already set.
		Camera mainCamera = UIManager.instance.cameraMain;
		mainCamera.GetComponent<GoogleMobileAdsDemoScript>().bannerView.Hide ();
		mainCamera.GetComponent<GoogleMobileAdsDemoScript>().RequestBanner ();
		mainCamera.GetComponent<GoogleMobileAdsDemoScript>().bannerView.Show ();
	}

	public void OnSpriteButton()
	{
		// A zero X scale is taken to mean the prize ladder is collapsed. Expanding enables the
		// tween and turns the arrow button 180 degrees about Y. Collapsing plays the tween back
		// and restores the arrow's rotation.
		if (moneyPriceSprite.localScale.x == 0)
		{
			moneyPriceSprite.GetComponent<TweenScale>().enabled = true;
			moneyPriceSprite.GetComponent<TweenScale>().PlayForward();
			moneyPriceExpandButton.rotation = Quaternion.Euler(0f,180f,0f);
		}
		else
		{
			moneyPriceSprite.GetComponent<TweenScale>().PlayReverse();
			moneyPriceExpandButton.rotation = Quaternion.Euler(0f,0f,0f);
		}
	}
}
