using UnityEngine;

// The first-charge page of the recharge activity hub (new players, first seven days).
public class Recharge7Day : MonoBehaviour
{
}
