/*
 * Empty component that AdsCenter attaches when ChartBoost is selected.
 */
using UnityEngine;

public class ChartbSC : MonoBehaviour
{
}
