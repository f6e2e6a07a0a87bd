/*
 * Per-ball counter that Pota reads and sets to 1 to block repeat scoring.
 */
using UnityEngine;

public class PotaOlur : MonoBehaviour
{
    public int ZiplaSay;
}
