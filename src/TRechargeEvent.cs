// Steps of a top-up reported to the game server (U2GS_RecClientEvent.m_eventID).
public enum TRechargeEvent
{
    TryPay = 1,
    SDKPayCallback = 2,
    U2GS_ReqRecharge = 3,
    GS2U_RespRechargeAck = 4,
    GS2U_RequestRechargeHasGiftIDListAck = 5,
}
