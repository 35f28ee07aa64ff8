// Stand-in for UnityThreadHelper's Dispatcher: a queue of actions, filled from any thread and run
// on the main thread.
using System;
using System.Collections.Generic;

public class Dispatcher
{
    private readonly Queue<Action> m_actions = new Queue<Action>();

    public void Dispatch(Action action)
    {
        lock (m_actions)
        {
            m_actions.Enqueue(action);
        }
    }

    // Runs what was queued before this call; called each frame by the helper.
    internal void ProcessTasks()
    {
        Action[] actions;
        lock (m_actions)
        {
            actions = m_actions.ToArray();
            m_actions.Clear();
        }
        foreach (Action action in actions)
        {
            action();
        }
    }
}
