using UnityEngine;

public class OutIg2Script : MonoBehaviour {
    public KontrolerIgre KlicGlavnegaKontrolerja;
	void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(other.gameObject, 1);
        // A ball entering this goal scores for player one.
        KlicGlavnegaKontrolerja.TockaZaIgEna();
    }
}
