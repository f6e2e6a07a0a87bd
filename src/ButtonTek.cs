using UnityEngine;

/// <summary>
/// Base of a single-action button: a press that begins on this object's collider and is released on
/// it calls DokunmaBitti once. As in ButtonAll, the mouse is used while no finger is down.
/// </summary>
public class ButtonTek : MonoBehaviour
{
    public int DokunmaID = -1;

    private bool MousBasili = false;

    void Update()
    {
        // Like the games, the buttons ignore input while a menu is open.
        if (MenuANIM.MenuAcik) { return; }

        Collider2D col = GetComponent<Collider2D>();
        if (col == null) { return; }

        if (Input.touchCount < 1)
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            bool ustunde = col.OverlapPoint(new Vector2(wp.x, wp.y));
            if (Input.GetMouseButtonDown(0))
            {
                MousBasili = ustunde;
            }
            if (Input.GetMouseButtonUp(0))
            {
                if (MousBasili && ustunde) { DokunmaBitti(); }
                MousBasili = false;
            }
            return;
        }

        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch dokunma = Input.GetTouch(i);
            Vector3 wp3 = Camera.main.ScreenToWorldPoint(dokunma.position);
            bool ustunde = col.OverlapPoint(new Vector2(wp3.x, wp3.y));

            if (dokunma.phase == TouchPhase.Began && ustunde)
            {
                DokunmaID = dokunma.fingerId;
            }
            if ((dokunma.phase == TouchPhase.Ended || dokunma.phase == TouchPhase.Canceled) && dokunma.fingerId == DokunmaID)
            {
                DokunmaID = -1;
                if (dokunma.phase == TouchPhase.Ended && ustunde) { DokunmaBitti(); }
            }
        }
    }

    protected virtual void DokunmaBitti()
    {
    }
}
