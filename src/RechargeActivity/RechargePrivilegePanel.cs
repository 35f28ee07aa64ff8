using UnityEngine;

// The privilege-card page of the recharge activity hub.
public class RechargePrivilegePanel : MonoBehaviour
{
}
