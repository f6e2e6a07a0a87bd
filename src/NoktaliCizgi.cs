/*
 * Draws a dotted path. Start takes a child whose name contains "nokta" as the template. For each
 * consecutive pair in Noktalar, it clones the template AradaKacVar times at interpolated positions
 * as children. It then moves the template to the first point. The list methods change the layout
 * only if they are called before Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoktaliCizgi : MonoBehaviour
{
    GameObject NoktaGo;
    public List<Vector2> Noktalar = new List<Vector2> ();
    public int AradaKacVar = 15;

    public void NoktaVer ()
    {
        // Only an empty list is seeded: for an object at (0,0), the points are (-1,-1) and (1,1).
        if (Noktalar.Count < 1) {
            Vector3 Konum = transform.position;
            Noktalar.Add (new Vector2 (Konum.x - 1, Konum.y - 1));
            Noktalar.Add (new Vector2 (Konum.x + 1, Konum.y + 1));

        }
    }
    public void NoktaEkle ()
    {
        // The int overload returns 1 through 9, so the new point is offset by 1.1 to 1.9 on both
        // axes.
        float Ekonum = 1 + Random.Range (1, 10) * 0.1f;
        Noktalar.Add (new Vector2 (transform.position.x + Ekonum, transform.position.y + Ekonum));
    }
    public void sonNoktaSil ()
    {
        // The list must hold at least one point.
        Noktalar.RemoveAt (Noktalar.Count - 1);

    }

    void Start ()
    {
        // Scanning backwards, later assignments win, so the first matching child in hierarchy
        // order becomes the template.
        for (int i = transform.childCount - 1; i >= 0; i--) {
            GameObject child = transform.GetChild (i).gameObject;
            if (child.name.Contains ("nokta")) {
                NoktaGo = child;
            }
        }

        float sira = 0;
        for (int nk = 0; nk < Noktalar.Count - 1; nk++) {

            int say = AradaKacVar;

            // With 15 dots, segments 1 and 3 use a step of 2/15, so for a from 8 to 15, t is at
            // least 16/15. Lerp clamps t to 1, which stacks those dots on the end point.
            if (nk == 1 || nk == 3) {
                sira = 1.0f / AradaKacVar * 2;
            } else {
                sira = 1.0f / AradaKacVar;
            }

            for (int a = say; a > 0; a--) {
                GameObject yenigo = Instantiate (NoktaGo, transform.position, transform.rotation);
                float gerikacsira = a * sira;
                yenigo.transform.position = Vector2.Lerp (Noktalar[nk], Noktalar[nk + 1], gerikacsira);
                yenigo.transform.parent = gameObject.transform;
                yenigo.name = "n_" + a;
                yenigo.transform.parent = this.transform;

            }

        }

        // A t of 0 gives Noktalar[0]. Clones stop at t = 1/15, so the template fills the start
        // point.
        NoktaGo.transform.position = Vector2.Lerp (Noktalar[0], Noktalar[1], 0);

    }
}
