/*
 * Plays the game's sounds through two AudioSource components. The source on this object plays the
 * start, gameplay, victory and loss clips. The source on cam plays short effects for clicks, right
 * answers, dialogs and life-lines.
 */
using UnityEngine;


public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	public AudioClip gamePlayClip;
	public AudioClip victoryClip;
	public AudioClip clickClip;
	public AudioClip loseClip;
	public AudioClip initialClip;
	public AudioClip trueAnswerClip;
	public AudioClip dialogueBox;
	public AudioClip lifeLineClip;
	public Camera cam;

	void Awake()
	{
		instance = this;
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void OnStart()
	{
		gameObject.GetComponent<AudioSource>().clip = initialClip;
		gameObject.GetComponent<AudioSource>().Play ();
	}
	public void onStartGame()
	{
		gameObject.GetComponent<AudioSource>().clip = gamePlayClip;
		gameObject.GetComponent<AudioSource>().Play ();
	}
	public void OnVictory()
	{
		gameObject.GetComponent<AudioSource>().clip = victoryClip;
		gameObject.GetComponent<AudioSource>().Play ();
	}
	public void OnClick()
	{
		// Setting the clip and calling Play stops whatever this source was playing. A new effect
		// therefore cuts off the previous effect but leaves the music source alone.
		cam.GetComponent<AudioSource>().clip = clickClip;
		cam.GetComponent<AudioSource>().Play ();
	}
	public void OnTrueAnswer()
	{
		cam.GetComponent<AudioSource>().clip = trueAnswerClip;
		cam.GetComponent<AudioSource>().Play ();
	}
	public void OnDialogueBox()
	{
		cam.GetComponent<AudioSource>().clip = dialogueBox;
		cam.GetComponent<AudioSource>().Play ();
	}

	public void OnLifeLine()
	{
		cam.GetComponent<AudioSource>().clip = lifeLineClip;
		cam.GetComponent<AudioSource>().Play ();
	}

	public void OnLose()
	{
		gameObject.GetComponent<AudioSource>().clip = loseClip;
		gameObject.GetComponent<AudioSource>().audio.PlayOneShot(loseClip);
	}
}
