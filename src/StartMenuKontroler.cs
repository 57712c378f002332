using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartMenuKontroler : MonoBehaviour {
	//Tukaj se bodo nastavljali parametri za samo igro
    public Text SteviloIger;
    void Start()
    {
        // Every menu load resets the win score to 5, whatever was chosen before.
        PlayerPrefs.SetFloat("WinScore", 5); // Na zacetki vnastavimo kdo zmaga
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) // Ce pritisnes esc pojdes ven iz igre
        {
            Application.Quit();
        }
    }
    public void PricniIgro() //Odpravimo se v naso igre
    {
        Application.LoadLevel("IgranjeIgre");
    }
    public void WinScoreSet(float WinScore) //Nastvimo konec igre
    {
        // Stored in PlayerPrefs so the game scene can read it.
        PlayerPrefs.SetFloat("WinScore", WinScore);
        SteviloIger.text = WinScore.ToString();
    }
}
