/*
 * Puts this particle renderer on a sorting layer and order at Start. When RenkgaRenk is set, it
 * also picks a fresh random start colour on every physics step.
 */
using UnityEngine;

public class ParticleLayer : MonoBehaviour {

    public int LayerOrder;
    public string LayerName = "Oyun";

    public bool RenkgaRenk;

    void Start() {
        if (LayerName != string.Empty) {
            GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = LayerName;
        }
        if (LayerOrder != 0) {
            GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = LayerOrder;
        }

    }

    void FixedUpdate() {
        if (RenkgaRenk) {
            Color col = Color.white;
            bool orderRL = UnityEngine.Random.value > 0.5f;
            float oran = UnityEngine.Random.value;
            int randN = UnityEngine.Random.Range(0, 3);

            // One random channel gets a random level, another is full and the last is zero. With
            // randN 0 and orderRL true, this gives red = oran, green 1, blue 0.
            col[randN] = oran;
            col[(randN + (orderRL ? 1 : 2)) % 3] = 1f;
            col[(randN + (orderRL ? 2 : 1)) % 3] = 0;
            GetComponent<ParticleSystem>().startColor = col;
        }
    }
}
