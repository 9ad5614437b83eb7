/*
 * Tests drive the game through Program.Run, the same path as the example's command loop, and read
 * results from widget fields and from the lines that the engine and widget classes print. The
 * constructor clears saved prefs, sends all console output into screen, and only then builds the
 * scene, so each test starts on the home screen with an empty transcript. Helpers locate the
 * correct option by comparing each option label with QuestionAndAnswersManager.trueAnswer, and
 * turn its index into the command letter. Answer always follows the letter with "yes", which
 * confirms the choice.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds the scene and plays it through the example. One class, as the game keeps
/// static state.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Every Console.WriteLine from the widgets, the ad client and Application ends up here. shown
	/// returns the whole transcript since construction, across scene rebuilds.
	/// </summary>
	readonly StringWriter screen = new StringWriter();
	static UIManager ui { get { return UIManager.instance; } }
	static HomeScreenUI home { get { return HomeScreenUI.instance; } }
	static UILabel[] options { get { return new[] { ui.opt1, ui.opt2, ui.opt3, ui.opt4 }; } }
	string shown { get { return screen.ToString(); } }

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(screen);
		Program.Build();
	}

	static void Run(params string[] commands)
	{
		foreach(string command in commands)
		{
			Program.Run(command);
		}
	}

	static int CorrectIndex()
	{
		// Returns -1 when no label matches, for example before "start" has filled the options.
		return Array.FindIndex(options, option => option.text == QuestionAndAnswersManager.instance.trueAnswer);
	}

	static string Letter(int index)
	{
		return "abcd"[index].ToString();
	}

	static void Answer(bool right)
	{
		// Takes the first option that is neither blank nor correct. This skips options that 50:50
		// has blanked.
		int wrong = Array.FindIndex(options, option => option.text != string.Empty && option.text != QuestionAndAnswersManager.instance.trueAnswer);
		Run(Letter(right ? CorrectIndex() : wrong), "yes");
	}

	static void PlayRounds(int rounds)
	{
		Run("start");
		// Leaves the game at the start of round rounds + 1. PlayRounds(14) followed by
		// Answer(true) therefore answers round 15.
		for(int i = 0; i < rounds; i++)
		{
			Answer(true);
			Run("next");
		}
	}

	static bool InRows(int from, int to)
	{
		// Checks rows from to to - 1, because the second argument of Enumerable.Range is a count.
		// InRows(50, 90) checks rows 50 to 89.
		return Enumerable.Range(from, to - from).Any(row => QuestionAndAnswers.instance.questionArray[row, 0] == ui.questionString.text);
	}

	static bool AllAnswersClickable()
	{
		// Reads the collider that Build put on each option's parent sprite; Click delivers nothing
		// while that collider is disabled.
		return options.All(option => option.parent.GetComponent<Collider>().enabled);
	}

	bool HomeIsBack()
	{
		// Run rebuilds the scene after a load, so home already refers to the new instance. Build
		// hides mainPanel on every build.
		return shown.Contains("load level 0") && home.homeSprite.gameObject.activeSelf && !home.mainPanel.gameObject.activeSelf;
	}

	[Fact]
	public void StartUpShowsTheBannerWithAudioOn()
	{
		Assert.Contains("ad banner loaded\nad banner shown\n", shown);
		Assert.True(home.audioToggle.value && home.audioToggle2.value);
	}

	[Fact]
	public void AudioTurnsOffAndOnAgain()
	{
		Run("audio");
		Assert.Equal(0f, SoundManager.instance.audio.volume);
		Assert.False(home.audioToggle2.value);
		Run("audio");
		Assert.Equal(1f, SoundManager.instance.cam.audio.volume);
		Assert.True(home.audioToggle2.value);
	}

	[Fact]
	public void StartingShowsRoundOne()
	{
		Run("start");
		Assert.True(InRows(0, 50));
		Assert.InRange(CorrectIndex(), 0, 3);
		Assert.Equal("₹ 5000", QuestionAndAnswersManager.instance.priceMoneyCurrentQue.text);
		Assert.Equal(1f, ui.priceMoneyArray[0].color.a);
		Assert.Equal(0.3f, ui.priceMoneyArray[1].color.a);
	}

	[Fact]
	public void ARightAnswerLeadsToTheNextRound()
	{
		Run("start");
		Answer(true);
		Assert.StartsWith("Right answer! You win ₹ 5000.", ui.resultDesc.text);
		Run("next");
		Assert.True(InRows(50, 90));
		Assert.Equal("₹ 10,000", QuestionAndAnswersManager.instance.priceMoneyCurrentQue.text);
	}

	[Fact]
	public void AWrongAnswerWithoutANewBestShowsTheInterstitialAndGoesHome()
	{
		Run("start");
		Answer(false);
		Assert.Contains("The answer is " + QuestionAndAnswersManager.instance.trueAnswer, ui.resultDesc.text);
		Run("next");
		Assert.Contains("ad interstitial shown\nload level 0\n", shown);
		Assert.True(HomeIsBack());
		Assert.Equal(string.Empty, PlayerPrefs.GetString("highScore"));
	}

	[Fact]
	public void AWrongAnswerWithANewBestSavesTheScoreAndTheName()
	{
		// Game one uses the poll and then loses with nothing won. Game two wins rounds 1 and 2,
		// uses 50:50, then loses at ₹ 10,000. The test expects only game two's lifelines to be
		// saved, and priceMoney to be 0 again because Awake ran on the rebuild.
		Run("start", "poll", "yes");
		Answer(false);
		Run("next");
		PlayRounds(2);
		Run("5050", "yes");
		Answer(false);
		Run("next");
		Assert.Equal("Type your name here!", home.playerName.text);
		Run("type Asha", "profileback");
		Assert.True(HomeIsBack());
		Assert.Equal(10000, PlayerPrefs.GetInt("highScoreInt"));
		Assert.Equal(1, PlayerPrefs.GetInt("life5050"));
		Assert.Equal(0, PlayerPrefs.GetInt("lifeAud"));
		Assert.Equal(0, CheckForTrueOrFalse.priceMoney);
		Run("profile");
		Assert.Equal("Asha", home.playerName.text);
		Assert.Equal("₹ 10,000", home.score.text);
	}

	[Fact]
	public void WinningRoundFifteenTakesTheTopPrize()
	{
		PlayRounds(14);
		Answer(true);
		Assert.Contains("sound victoryClip", shown);
		Run("next");
		Assert.Equal("₹ 7,00,00,000", ui.victoryPriceSprite.text);
		Run("type Ravi", "profileback");
		Assert.True(HomeIsBack());
		Assert.Equal("7,00,00,000", PlayerPrefs.GetString("highScore"));
		// A later game lost in round 2 must leave the top prize as the saved best.
		PlayRounds(1);
		Answer(false);
		Run("next");
		Assert.Equal("7,00,00,000", PlayerPrefs.GetString("highScore"));
	}

	[Fact]
	public void SayingNoClosesTheConfirmation()
	{
		Run("start", "a", "no");
		Assert.False(ui.surityPanel.gameObject.activeSelf);
		Assert.False(ui.descriptionSprite.gameObject.activeSelf);
	}

	[Fact]
	public void FiftyFiftyLeavesTheAnswerAndOneOtherUntilTheNextRound()
	{
		Run("start", "5050", "yes");
		Assert.Equal(2, options.Count(option => option.text == string.Empty));
		Assert.NotEqual(string.Empty, options[CorrectIndex()].text);
		// Clicks an option that 50:50 blanked, then 50:50 a second time. The test expects neither
		// command to open the confirmation.
		Run(Letter(Array.FindIndex(options, option => option.text == string.Empty)), "5050");
		Assert.False(ui.surityPanel.gameObject.activeSelf);
		Answer(true);
		Run("next");
		Assert.True(AllAnswersClickable());
	}

	[Fact]
	public void AudiencePollShowsOneOfTheCorrectOptionsSprites()
	{
		Run("start", "poll", "yes");
		// The 12 poll sprites are taken in groups of three per option. If the correct index is 2,
		// the shown sprite must be one of sprites 6, 7 and 8.
		Assert.Contains(ui.audiencePollPanel.normalSprite, ui.audiencePoll.Skip(3 * CorrectIndex()).Take(3).Select(sprite => sprite.name));
	}

	[Fact]
	public void PhoneAFriendGivesTheCorrectLetter()
	{
		Run("start", "phone", "yes");
		Assert.Equal(Letter(CorrectIndex()).ToUpper(), ui.lifePhoneAnswerLabel.text);
		Assert.True(ui.lifePhoneAnswer.gameObject.activeSelf);
	}

	[Fact]
	public void ChangeQuestionGivesAQuestionOfTheSameRoundWithAllAnswers()
	{
		Run("start", "5050", "yes", "change", "yes");
		Assert.True(InRows(0, 50));
		Assert.True(AllAnswersClickable());
	}

	[Fact]
	public void LeavingAGameAsksThenGoesHome()
	{
		Run("start", "escape");
		Assert.True(ui.surityPanel.gameObject.activeSelf);
		Run("yes");
		Assert.Contains("ad interstitial shown\nload level 0\n", shown);
		Assert.True(HomeIsBack());
	}

	[Fact]
	public void OptionsOpenAndClose()
	{
		Run("options");
		Assert.Equal(1f, home.optPanel.transform.localScale.x);
		Run("optionsback");
		Assert.False(home.optPanel.gameObject.activeSelf);
	}

	[Fact]
	public void TheProfileShowsWhatIsSavedAndEscapeClosesIt()
	{
		Run("profile");
		Assert.Equal("Not Available!", home.score.text);
		Assert.Equal(0.3f, home.life5050.alpha);
		Run("escape");
		Assert.False(home.profilePanel.gameObject.activeSelf);
		PlayerPrefs.SetString("highScore", "40,000");
		PlayerPrefs.SetInt("lifeAud", 1);
		// Rebuilding runs Awake and Start again, so the profile reads the prefs that were just
		// set.
		Program.Build();
		Run("profile");
		Assert.Equal("₹ 40,000", home.score.text);
		Assert.Equal(1f, home.lifeAud.alpha);
	}

	[Fact]
	public void ThePrizeLadderExpandsAndCollapses()
	{
		Run("ladder");
		Assert.Equal(1f, QuestionAndAnswersManager.instance.moneyPriceSprite.localScale.x);
		Run("ladder");
		Assert.Equal(0f, QuestionAndAnswersManager.instance.moneyPriceSprite.localScale.x);
	}

	[Fact]
	public void TheBannerReloadsOnRoundsFourEightAndTwelve()
	{
		PlayRounds(11);
		// The number of split pieces minus one is the number of matches. Eleven rounds leave the
		// game at round 12, so the test expects three banner reloads, each just before the prize
		// label changes.
		Assert.Equal(3, shown.Split("ad banner hidden\nad banner loaded\nad banner shown\npriceMoneyCurrentQue").Length - 1);
		foreach(string prize in new[] { "40,000", "6,40,000", "1,00,00,000" })
		{
			Assert.Contains("ad banner shown\npriceMoneyCurrentQue: ₹ " + prize + "\n", shown);
		}
	}

	[Fact]
	public void CrossPromotionTwitterAndQuit()
	{
		Run("promo1", "promo2", "promo3", "promo4", "twitter", "quit");
		// Each of the four promo commands must open one store link.
		Assert.Equal(4, shown.Split("open market://details?id=").Length - 1);
		Assert.Contains("twitter trigger selectTwitter\nquit\n", shown);
	}

	[Fact]
	public void EveryBankRowHasSevenColumnsAndItsAnswerAmongItsOptions()
	{
		string[] rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "questions.txt"));
		Assert.Equal(338, rows.Length);
		// No two rows may share a question text. Column 5 must repeat one of options 1 to 4.
		Assert.Equal(rows.Length, rows.Select(row => row.Split('|')[0]).Distinct().Count());
		foreach(string row in rows)
		{
			string[] columns = row.Split('|');
			Assert.Equal(7, columns.Length);
			Assert.Contains(columns[5], columns.Skip(1).Take(4));
		}
	}
}
