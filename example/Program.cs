// The engine's part, as no engine runs here: builds the game's scene, then turns each command read
// from standard input into the click or key press that it stands for (README.md lists them).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program
{
	static readonly List<GameObject> scene = new List<GameObject>();

	static void Main()
	{
		Build();
		for(string line; (line = Console.ReadLine()) != null; )
		{
			line = line.Trim();
			if(line == string.Empty)
			{
				continue;
			}
			Run(line);
			if(line == "quit")
			{
				return;
			}
		}
	}

	/// <summary>
	/// Loads the scene anew: every object named after the field that holds it, only the home
	/// screen showing, then Awake and Start on every component, then the home music.
	/// </summary>
	public static void Build()
	{
		scene.Clear();
		Application.isLoadingLevel = false;
		Camera camera = Add<Camera>("cameraMain");
		camera.gameObject.AddComponent<AudioSource>();
		camera.gameObject.AddComponent<GoogleMobileAdsDemoScript>();
		SoundManager sound = Add<SoundManager>("soundManager");
		sound.gameObject.AddComponent<AudioSource>();
		sound.cam = camera;
		QuestionAndAnswersManager questions = Add<QuestionAndAnswersManager>("questionAndAnswerManager");
		questions.gameObject.AddComponent<QuestionAndAnswers>();
		questions.gameObject.AddComponent<CheckForTrueOrFalse>();
		UIManager ui = Add<UIManager>("uiManager");
		ui.cameraMain = camera;
		ui.questionAndAnswerManager = questions.gameObject;
		ui.priceMoneyArray = new UILabel[15];
		ui.audiencePoll = new Sprite[12];
		ui.lifeDisabled = new Sprite[4];
		HomeScreenUI home = Add<HomeScreenUI>("homeScreenUI");
		home.cameraMain = camera;
		home.soundManagerObj = sound.gameObject;
		Wire(sound);
		Wire(questions);
		Wire(ui);
		Wire(home);

		foreach(UILabel option in new[] { ui.opt1, ui.opt2, ui.opt3, ui.opt4 })
		{
			option.parent = Add<UISprite>(option.gameObject.name + "Button");
			option.parent.gameObject.AddComponent<Collider>();
		}
		foreach(UIButton button in new[] { ui.life5050, ui.lifeAud, ui.lifePhone, ui.lifeChangeQue, ui.lifePhoneAnswer, ui.twitter })
		{
			button.gameObject.AddComponent<Animator>();
			if(button != ui.twitter)
			{
				button.gameObject.AddComponent<TweenScale>();
			}
		}
		TweenScale ladder = questions.moneyPriceSprite.gameObject.AddComponent<TweenScale>();
		ladder.to = new Vector3(1f, 1f, 1f);
		questions.moneyPriceSprite.localScale = ladder.from;
		home.playerProfileTextBox.label = home.playerName;
		home.playerProfileTextBox.enabled = false;
		home.playerProfileTextBox.gameObject.AddComponent<Collider>().enabled = false;
		foreach(Component hidden in new Component[] { home.mainPanel, home.optPanel, home.profilePanel, ui.surityPanel, ui.descriptionSprite,
			ui.audiencePollPanel, ui.phonePanel, ui.lifePhoneAnswer, ui.connectingLable })
		{
			hidden.gameObject.SetActive(false);
		}

		Send("Awake");
		Send("Start");
		sound.OnStart();
	}

	/// <summary>
	/// Delivers one command as the click or key press that it stands for. A level that the game
	/// loads meanwhile is built afterwards.
	/// </summary>
	public static void Run(string command)
	{
		HomeScreenUI home = HomeScreenUI.instance;
		UIManager ui = UIManager.instance;
		CheckForTrueOrFalse check = CheckForTrueOrFalse.instance;
		string word = command.Split(' ')[0];
		switch(word)
		{
		case "start": home.OnStart(); break;
		case "options": home.OnOptions(); break;
		case "optionsback": home.OnBackFromOpt(); break;
		case "profile": home.OnProfile(); break;
		case "profileback": home.OnBackFromProfile(); break;
		case "audio": home.OnAudio(); break;
		case "quit": home.OnQuit(); break;
		case "a": Click(ui.opt1.parent, check.OnOptionA); break;
		case "b": Click(ui.opt2.parent, check.OnOptionB); break;
		case "c": Click(ui.opt3.parent, check.OnOptionC); break;
		case "d": Click(ui.opt4.parent, check.OnOptionD); break;
		case "yes": ui.onSurityYes(); break;
		case "no": ui.onSurityNo(); break;
		case "next": ui.resetAlphas(); break;
		case "5050": Click(ui.life5050, ui.lifeLine5050); break;
		case "poll": Click(ui.lifeAud, ui.lifeLineAudiencePoll); break;
		case "phone": Click(ui.lifePhone, ui.lifeLinePhoneFriend); break;
		case "change": Click(ui.lifeChangeQue, ui.lifeLineChangeQuestion); break;
		case "ladder": QuestionAndAnswersManager.instance.OnSpriteButton(); break;
		case "twitter": ui.twitterSelect(); break;
		case "facebook": ui.facebookSelect(); break;
		case "promo1": ui.OnKBCAdvanced(); break;
		case "promo2": ui.OnHiddenObj(); break;
		case "promo3": ui.OnMath(); break;
		case "promo4": ui.OnBasketBall(); break;
		case "escape":
			Input.heldKey = KeyCode.Escape;
			Send("Update");
			Input.heldKey = KeyCode.None;
			break;
		case "type":
			if(home.playerProfileTextBox.enabled)
			{
				home.playerProfileTextBox.value = command.Substring(word.Length).Trim();
			}
			break;
		default: Console.WriteLine("unknown command: " + word); break;
		}
		if(Application.isLoadingLevel)
		{
			Build();
		}
	}

	/// <summary>
	/// As NGUI delivers no click to a button whose UIButton or Collider is disabled.
	/// </summary>
	static void Click(Component button, Action onClick)
	{
		UIButton uiButton = button.GetComponent<UIButton>();
		Collider collider = button.GetComponent<Collider>();
		if((uiButton == null || uiButton.enabled) && (collider == null || collider.enabled))
		{
			onClick();
		}
	}

	/// <summary>
	/// Calls the named method on every component of every active object.
	/// </summary>
	static void Send(string methodName)
	{
		foreach(GameObject gameObject in scene.ToArray())
		{
			if(gameObject.activeSelf)
			{
				gameObject.SendMessage(methodName);
			}
		}
	}

	/// <summary>
	/// Gives each unset public field of the script that holds an object or asset one named after
	/// the field, and fills each array that Build sized.
	/// </summary>
	static void Wire(MonoBehaviour script)
	{
		foreach(FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object value = field.GetValue(script);
			Array items = value as Array;
			if(items != null)
			{
				for(int i = 0; i < items.Length; i++)
				{
					items.SetValue(Create(field.FieldType.GetElementType(), field.Name + i), i);
				}
			}
			else if(value == null && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
			{
				field.SetValue(script, Create(field.FieldType, field.Name));
			}
		}
	}

	static T Add<T>(string name) where T : Component
	{
		return (T)Create(typeof(T), name);
	}

	/// <summary>
	/// A component on a new object of the scene, or an asset (a sprite or clip) with no data.
	/// </summary>
	static UnityEngine.Object Create(Type type, string name)
	{
		if(!typeof(Component).IsAssignableFrom(type))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		GameObject gameObject = new GameObject(name);
		scene.Add(gameObject);
		return type == typeof(Transform) ? gameObject.transform : gameObject.AddComponent(type);
	}
}
