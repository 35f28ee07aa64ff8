using System;

// Runs the action handed to it once, on the frame after it is enabled (ticked by ClientProxy).
public class LoginResSyncLoadManager
{
    public Action m_action;
    public bool enable;
    public bool end;

    public void Tick()
    {
        if (!enable)
        {
            return;
        }
        enable = false;
        Action action = m_action;
        m_action = null;
        if (action != null)
        {
            action();
        }
    }
}
