/*
 * Two ButtonTek buttons whose DokunmaBitti reports to the G1Kontroler on the "FutbolKontroler"
 * object: one calls PiyonKoydum, the other PlayBitti, and both do nothing once OyunBitti is set.
 */
using UnityEngine;

public class FutbolButonTek : ButtonTek
{
    protected override void DokunmaBitti()
    {
        GameObject ToCont = GameObject.Find("FutbolKontroler");

        if (ToCont.GetComponent<G1Kontroler>().OyunBitti)
        {
            return;
        }

        ToCont.GetComponent<G1Kontroler>().PiyonKoydum();
    }
}

public class FutPlayOK : ButtonTek
{
    protected override void DokunmaBitti()
    {
        GameObject ToCont = GameObject.Find("FutbolKontroler");

        if (ToCont.GetComponent<G1Kontroler>().OyunBitti)
        {
            return;
        }

        ToCont.GetComponent<G1Kontroler>().PlayBitti();
    }



}
