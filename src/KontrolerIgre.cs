/*
 * Runs a two-player round on one screen. Touches above the world midline tilt Igralec1 and touches
 * below tilt Igralec2. The goal trigger scripts call the point methods, which update the score
 * text and then either end the match against the "WinScore" preference or spawn a ball that
 * launches one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;


public class KontrolerIgre : MonoBehaviour {
	public GameObject Igr1Text,Igr2Text,gumbi,Ig1WinText,Ig2WinText;
	int tockeIgr1 = 0, tockeIgr2 = 0;
	private Vector3 fingerPos;
	public GameObject Igralec1,Igralec2,zoga;
	bool smer;
	GameObject thisproj;
	private InterstitialAd interstitial;
	void Start () {
		RequestInterstitial ();
		ResetZoge ();
	}

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			home ();
		}
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				fingerPos = Input.GetTouch(i).position;
				fingerPos = Camera.main.ScreenToWorldPoint(fingerPos);
				// A touch exactly on y = 0 tilts neither paddle. Igralec2 uses the opposite sign,
				// so a touch at world x = 1 gives -30 degrees above and +30 degrees below.
				if (fingerPos.y > 0) {
					Igralec1.transform.localEulerAngles = new Vector3 (0, 0, -fingerPos.x * 30);
				}
				if (fingerPos.y < 0) {
					Igralec2.transform.localEulerAngles = new Vector3 (0, 0, fingerPos.x * 30);
				}
			}
		}
	}
	void ResetZoge()
	{
		// When neither score has reached the target, the new ball is kept in thisproj so that
		// Pocakaj launches that same ball.
		if (tockeIgr1 >= PlayerPrefs.GetFloat("WinScore"))
		{
			Ig1WinText.SetActive (true);
			KonecIgre ();
		} else
			if (tockeIgr2 >= PlayerPrefs.GetFloat ("WinScore")) {
			Ig2WinText.SetActive (true);
			KonecIgre ();
		} else {
			thisproj = Instantiate (zoga, new Vector3(0,0,0), Quaternion.identity);
			StartCoroutine (Pocakaj ());
		}

	}
	public void TockaZaIgDva()
	{
		tockeIgr2 = tockeIgr2 + 1;
		Igr2Text.GetComponent<TextMesh> ().text = "SCORE "+tockeIgr2;
		ResetZoge ();
	}
	public void TockaZaIgEna()
	{
		tockeIgr1 = tockeIgr1 + 1;
		Igr1Text.GetComponent<TextMesh> ().text = "SCORE "+tockeIgr1;
		ResetZoge ();
	}
	void KonecIgre()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show(); //Prikazovanje reklame
		}
		gumbi.SetActive (true);
	}

	IEnumerator Pocakaj () {
		//Pocakamo 1 sekundo
		yield return new WaitForSeconds (1);
		//Dolocimo smer in hitrost izpuscanja zoge in se spremenimo smer za naslednjo zogo
		float hitrost;
		if (smer) {
			hitrost = -4.5f;
		} else {
			hitrost = 4.5f;
		}
		// Directions alternate: the first ball (smer false) moves at +4.5 on y, the next at -4.5,
		// both with a 0.3 sideways drift.
		smer = !smer;
		thisproj.GetComponent<Rigidbody2D> ().velocity = new Vector3 (0.3f, hitrost, 0);
	}
	public void restart()
	{
		RequestInterstitial (); //Zahteva prikaz novega vmesnika
		//Resetira igro
		tockeIgr1 = 0;
		tockeIgr2 = 0;
		Igr1Text.GetComponent<TextMesh> ().text = "SCORE "+tockeIgr1;
		Igr2Text.GetComponent<TextMesh> ().text = "SCORE "+tockeIgr2;
		// Scores are zeroed before this call so the win check does not end the match again at
		// once.
		ResetZoge ();
		Ig1WinText.SetActive (false);
		Ig2WinText.SetActive (false);
		gumbi.SetActive (false);
	}
	public void home()
	{
		interstitial.Destroy ();
		Application.LoadLevel("StartMenu");
	}
	private void RequestInterstitial(){
		string adUnitId = "YOUR_AD_UNIT_ID";
		// The previous ad is destroyed before it is replaced, so only one is held.
		if (interstitial != null) interstitial.Destroy ();
		// Initialize the InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		//Nalozimo reklamo
		interstitial.LoadAd(request);
	}
}
