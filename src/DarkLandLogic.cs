using Network;
using Network.Messages;

// The local player's standing in the dark land as the server last sent it (GS2U_SelfDarkness);
// a new one may change the player's camp, which the HUD takes over.
public class DarkLandLogic
{
    public GS2U_SelfDarkness SelfDarkNess = null;
    private NetMessageReg m_msgReg = null;

    public void Initialize()
    {
        if (m_msgReg == null)
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_SelfDarkness>(OnSelfDarkness));
        }
    }

    public void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
        SelfDarkNess = null;
    }

    private void OnSelfDarkness(GS2U_SelfDarkness msg)
    {
        SelfDarkNess = msg;
        HUDPlayer.CheckCamp();
    }
}
