using UnityEngine;

// The cumulative-charge page of the recharge activity hub.
public class RechargeCamulative : MonoBehaviour
{
}
