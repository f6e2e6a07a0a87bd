using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part that Unity plays on a phone: it starts the game on the engine stand-in and turns
/// typed commands, in world units, into frames of mouse, touch and key input.
/// </summary>
public static class Oyun
{
    public const string Komutlar = "click x y | drag x1 y1 x2 y2 | tap x y | swipe x1 y1 x2 y2 | escape | wait s | show";
    const int SurtmeAdim = 10;

    public static void Baslat(string veriKlasoru, int tohum)
    {
        Host.Reset(veriKlasoru, tohum);
        Host.SetScreen(1280, 720);
        Sahneler.Kaydet();
        Host.LoadScene("Main");
    }

    /// <summary>Runs one command line; false when it is not one of Komutlar.</summary>
    public static bool Komut(string satir)
    {
        string[] p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) { return true; }
        float[] s;
        try { s = p.Skip(1).Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray(); }
        catch (FormatException) { return false; }
        int gereken = p[0] == "drag" || p[0] == "swipe" ? 4 : p[0] == "wait" ? 1 : p[0] == "click" || p[0] == "tap" ? 2 : 0;
        if (s.Length != gereken) { return false; }

        switch (p[0])
        {
            case "click": Kaydir(s[0], s[1], s[0], s[1], 0, false); break;
            case "drag": Kaydir(s[0], s[1], s[2], s[3], SurtmeAdim, false); break;
            case "tap": Kaydir(s[0], s[1], s[0], s[1], 0, true); break;
            case "swipe": Kaydir(s[0], s[1], s[2], s[3], SurtmeAdim, true); break;
            case "escape": Host.PressEscape(); Host.Frame(); break;
            case "wait": Host.Run(s[0]); break;
            case "show": Goster(); break;
            default: return false;
        }
        return true;
    }

    /// <summary>Press at the first point, move to the second over some frames, release there.</summary>
    static void Kaydir(float x1, float y1, float x2, float y2, int adim, bool parmak)
    {
        for (int i = 0; i <= adim + 1; i++)
        {
            float t = Math.Min(i, adim) / (float)Math.Max(adim, 1);
            Vector2 yer = Camera.main.WorldToScreenPoint(new Vector3(x1 + (x2 - x1) * t, y1 + (y2 - y1) * t, 0));
            if (parmak)
            {
                Host.AddTouch(0, yer, i == 0 ? TouchPhase.Began : i > adim ? TouchPhase.Ended : TouchPhase.Moved);
            }
            else
            {
                Host.SetMouse(yer, i <= adim);
            }
            Host.Frame();
        }
    }

    /// <summary>The screen as text: scene, open menu, each score read back from its glyphs, and each
    /// active object with a sprite or a collider, with its position.</summary>
    public static void Goster()
    {
        var cikti = Host.Output;
        cikti.WriteLine("scene " + SceneManager.GetActiveScene().name);
        string menu = string.Join(" ", Host.Active().Where(g => g.GetComponent<MenuANIM>() != null).Select(g => g.name));
        cikti.WriteLine("menu " + (menu == "" ? "none" : menu));
        foreach (FontSprites fs in Host.Active().Select(g => g.GetComponent<FontSprites>()).Where(f => f != null))
        {
            var harfler = fs.transform.Cast<Transform>().Select(t => t.GetComponent<SpriteRenderer>()).ToList();
            bool sari = harfler.Count > 0 && harfler[0].color.Equals(Color.yellow);
            cikti.WriteLine($"{fs.name} \"{string.Concat(harfler.Select(h => h.sprite.name))}\"{(sari ? " yellow" : "")}");
        }
        foreach (GameObject g in Host.Active())
        {
            bool harf = g.transform.parent != null && g.transform.parent.GetComponent<FontSprites>() != null;
            if (!harf && (g.GetComponent<SpriteRenderer>() != null || g.GetComponent<Collider2D>() != null))
            {
                cikti.WriteLine($"  {g.name} {(Vector2)g.transform.position}");
            }
        }
    }
}
