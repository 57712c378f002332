using UnityEngine;

public class OutIg1Script : MonoBehaviour {

    public KontrolerIgre KlicGlavnegaKontrolerja;
	void OnTriggerEnter2D(Collider2D other)
    {
        // The ball is removed after one second, and player two scores.
        Destroy(other.gameObject, 1);
        KlicGlavnegaKontrolerja.TockaZaIgDva();
    }
}
