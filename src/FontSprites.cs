using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws a text with sprite glyphs: one child SpriteRenderer per character, picked from Harfler by
/// the character's place in Karakterler, laid left to right and centred on this object.
/// </summary>
public class FontSprites : MonoBehaviour
{
    public string Metin = "0 - 0";
    public string Karakterler = "0123456789 -";
    public Sprite[] Harfler;
    public float HarfAralik = 0.5f;
    public Color colorTint = Color.white;

    List<GameObject> harfler = new List<GameObject>();

    void Start()
    {
        MetinDegis(Metin);
    }

    public void MetinDegis(string metin)
    {
        Metin = metin;
        foreach (GameObject eski in harfler)
        {
            Destroy(eski);
        }
        harfler.Clear();

        for (int i = 0; i < metin.Length; i++)
        {
            int sira = Karakterler.IndexOf(metin[i]);
            // A character with no glyph leaves its place empty.
            if (sira < 0) { continue; }

            GameObject harf = new GameObject("harf" + i, typeof(SpriteRenderer));
            harf.transform.parent = transform;
            harf.transform.localPosition = new Vector3((i - (metin.Length - 1) * 0.5f) * HarfAralik, 0, 0);
            SpriteRenderer Sr = harf.GetComponent<SpriteRenderer>();
            Sr.sprite = Harfler[sira];
            Sr.color = colorTint;
            harfler.Add(harf);
        }
    }
}
