/*
 * Drifts the object right at 0.3 units per second and, once x exceeds 14, moves it back to x -14
 * at its starting height, so it loops.
 */
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type) { }
}

public class BulutMove : MonoBehaviour
{
    float ilkY;


    // Start is called before the first frame update
    void Start()
    {
        ilkY = transform.position.y;
    }

    void FixedUpdate()
    {
        if (transform.position.x > 14)
        {
            transform.position = new Vector3(-14, ilkY, 0);
        }

        transform.Translate(Vector3.right * Time.deltaTime * 0.3f);
       
    }
}
