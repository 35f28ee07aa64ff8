using UnityEngine;

// The month-card page of the recharge screens.
public class RechargeMonthCard : MonoBehaviour
{
    // Days left on the player's month card, as the server last told (GS2U_MonthCardEndTips).
    public static int s_remainDays = 0;

    // The card's daily reward waits while the card runs.
    public static bool ShowVFX()
    {
        return s_remainDays > 0;
    }
}
