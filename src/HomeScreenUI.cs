/*
 * Drives the home screen: it mirrors the sound state onto two toggles, opens and closes the
 * options and profile panels with a scale animation, and starts play by showing the main panel and
 * loading a question. Opening a panel shrinks it to zero scale, activates it, then runs optPane
 * toward full scale. Closing runs optPane toward zero together with waitFor1Sec, which deactivates
 * the panel afterwards. The profile panel reads and writes the player name, high score and
 * lifeline flags in PlayerPrefs, and ad calls go through the GoogleMobileAdsDemoScript on
 * cameraMain.
 */
using UnityEngine;
using System.Collections;
using System;

public class HomeScreenUI : MonoBehaviour {

	/// <summary>
	/// Assigned in Start; other scripts reach this screen through it.
	/// </summary>
	public static HomeScreenUI instance;
	public UIPanel mainPanel;
	public UIPanel homePanel;
	public UIPanel optPanel;
	public UIPanel profilePanel;
	public bool musicOn;
	public bool soundOn;
	public UIButton music;
	public UIButton sound;
	public Sprite musicOff;
	public Sprite musicOnsprite;
	public UILabel playerName;
	public UILabel score;
	public UISprite life5050;
	public UISprite lifeAud;
	public UISprite lifePhone;
	public UISprite lifeChange;
	public UIInput playerProfileTextBox;
	public UISprite homeSprite;
	public GameObject soundManagerObj;
	public UIToggle audioToggle;
	public UIToggle audioToggle2;
	/// <summary>
	/// When true, the next waitFor1Sec clears it and reloads the current scene after hiding its
	/// panel.
	/// </summary>
	public bool restart=false;
	public Camera cameraMain;

	 void Start () {
		cameraMain.GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
		instance=this;
		// The toggles start checked only when the SoundManager's own source is audible, so a
		// volume of 0 leaves both unchecked.
		if(SoundManager.instance.audio.volume!=0)
		{
			audioToggle.value=true;
			audioToggle2.value=true;
		}
		else
		{
			audioToggle.value=false;
			audioToggle2.value=false;
		}

       // The banner is requested above and shown one second later through ShowBanner.
       Invoke("ShowBanner",1.0f);
	}

	void ShowBanner()
	{
		cameraMain.GetComponent<GoogleMobileAdsDemoScript> ().bannerView.Show ();
	}

	public void OnAudio()
	{
		// The camera source's volume decides the direction, and both sources are then set to the
		// same 0 or 1. Only the toggle on the visible panel is updated: audioToggle when mainPanel
		// is active, otherwise audioToggle2.
		if(SoundManager.instance.cam.audio.volume!=0) {
			SoundManager.instance.cam.audio.volume=0;
			SoundManager.instance.audio.volume=0;
			if(mainPanel.gameObject.activeSelf)
			{
				audioToggle.value=false;
			}
			else{
				audioToggle2.value=false;
			}
			
		}
		else
		{
			SoundManager.instance.cam.audio.volume=1;
			SoundManager.instance.audio.volume=1;
			if(mainPanel.gameObject.activeSelf)
			{
				audioToggle.value=true;
			}
			else
			{
				audioToggle2.value=true;
			}
		}

	}
	// Update is called once per frame
	void Update () {
		
	}


	public void OnStart()
	{
        cameraMain.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();

           
		SoundManager.instance.OnLifeLine ();
		SoundManager.instance.onStartGame();
		mainPanel.gameObject.SetActive(true);
		QuestionAndAnswersManager.instance.loadQuestion();
		homeSprite.gameObject.SetActive(false);
	}


	public void OnOptions()
	{
		SoundManager.instance.OnClick ();
		optPanel.transform.localScale = new Vector3(0f,0f,0f);
		optPanel.gameObject.SetActive(true);
		StartCoroutine (optPane(optPanel,new Vector3(1f,1f,1f)));
	}

	/// <summary>
	/// Eases the panel's scale toward newScale. Lerp starts from the current scale each frame with a
	/// growing t, so motion slows near the end, and t reaching 1 lands exactly on newScale.
	/// </summary>
	IEnumerator optPane(UIPanel targetPane,Vector3 newScale)
	{
		float timer = 0.0f;
		

		while(timer<1.0 )
		{
			// At 3 per second, timer reaches 1 after about a third of a second, roughly 20 frames
			// at 60 fps.
			timer+=3.0f*Time.deltaTime;
			targetPane.transform.localScale=Vector3.Lerp(targetPane.transform.localScale,newScale,timer);  
			yield return 0;
		}

		

	}

	public void OnBackFromOpt()
	{

		SoundManager.instance.OnClick ();
	
		// Both coroutines start together: the shrink ends in about a third of a second, and
		// waitFor1Sec deactivates the panel after a full second, so it is hidden once already at
		// zero scale.
		StartCoroutine (optPane(optPanel,new Vector3(0f,0f,0f)));
		StartCoroutine (waitFor1Sec (optPanel));
	
	
	}
	
	IEnumerator waitFor1Sec(UIPanel targetPane)
	{

	 yield return new WaitForSeconds(1.0f);

		targetPane.gameObject.SetActive (false);

		if(restart)
		{
			restart=false;

			Application.LoadLevel(Application.loadedLevel);
		}
	}


	public void OnProfile()
	{
		
		SoundManager.instance.OnClick ();
		profilePanel.transform.localScale = new Vector3(0f,0f,0f);
		profilePanel.gameObject.SetActive(true);

		// An unset key reads as empty, so a first visit shows the placeholder text.
		if(PlayerPrefs.GetString("profileName")==string.Empty)
		{
			playerName.text="Not Available!";
		}
		else
		{
			playerName.text=PlayerPrefs.GetString("profileName");
		}


		if(PlayerPrefs.GetString("highScore")==string.Empty)
		{
			score.text="Not Available!";
			// highScoreInt is reset to 0 whenever no text high score has been stored.
			PlayerPrefs.SetInt("highScoreInt",0);
		}
		else
		{
			score.text=string.Empty;
			score.text="₹ " + PlayerPrefs.GetString("highScore");
		}



		//to load life lines


		if(PlayerPrefs.GetInt("life5050")!=1)
		{
			// Any flag value other than 1, including the 0 returned for an unset key, dims the
			// lifeline icon to 30 percent alpha.
			life5050.alpha=0.3f;
		}

		if(PlayerPrefs.GetInt("lifeAud")!=1)
		{
			lifeAud.alpha=0.3f;
		}
		if(PlayerPrefs.GetInt("lifePhone")!=1)
		{
			lifePhone.alpha=0.3f;
		}
		if(PlayerPrefs.GetInt("lifeChangeQue")!=1)
		{
			lifeChange.alpha=0.3f;
			
		}



		StartCoroutine (optPane(profilePanel,new Vector3(1f,1f,1f)));

	}


	public void OnBackFromProfile()
	{
		SoundManager.instance.OnClick ();

		// The interstitial is shown only when the profile text box is not editable.
		if (playerProfileTextBox.GetComponent<UIInput>().enabled == false)
				cameraMain.GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();

		// to update and restore 
		if(playerName.text!="Not Available!" && playerName.text != "Type your name here!")
		{
			// The name is stored only when it differs from both placeholder texts.
			PlayerPrefs.SetString("profileName",playerName.text);
		}
		
		if (score.text != "Not Available!"
		    && playerProfileTextBox.GetComponent<UIInput> ().enabled == true
		    ) {
			// The score text is saved only while the text box is editable.
			PlayerPrefs.SetString ("highScore", score.text);
		}


		playerProfileTextBox.GetComponent<UIInput>().enabled=false;
		playerProfileTextBox.GetComponent<Collider>().enabled=false;
		// After question 15 the whole scene reloads instead of animating the panel closed.
		if (QuestionAndAnswersManager.queNo == 15) {
			Application.LoadLevel (Application.loadedLevel);
		}
		else
		{
			StartCoroutine (optPane(profilePanel,new Vector3(0f,0f,0f)));
			StartCoroutine (waitFor1Sec (profilePanel));
		}
	}
	
	public void OnQuit()
	{
		Application.Quit();
	}

}
