/*
 * Keeps a lucky coin count that each server message overwrites. Initialize registers the handler
 * only once, and Uninitialize disposes it and resets the count to zero.
 */
using Network;
using Network.Messages;

// The player's lucky coins, as the server counts them (GS2U_InitGainLuckyCoinInfo).
public class LuckyCoinLogic
{
    public int luckyCoinNum = 0;
    private NetMessageReg m_msgReg = null;

    public void Initialize()
    {
        if (m_msgReg == null)
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_InitGainLuckyCoinInfo>(msg => luckyCoinNum = msg.m_count));
        }
    }

    public void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
        luckyCoinNum = 0;
    }
}
