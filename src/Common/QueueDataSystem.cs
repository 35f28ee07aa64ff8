using System.Collections.Generic;

namespace Common
{
    // Step queues keyed by K; only the queue chosen by ChangeTickQueue is ticked.
    public class QueueDataSystem<K, Q> where Q : QueueDelegateSystem
    {
        private Dictionary<K, Q> m_queues = new Dictionary<K, Q>();
        private Q m_current;

        public void PushQueue(K key, Q queue)
        {
            m_queues[key] = queue;
        }

        // Ends the running queue and starts the chosen one from its first step.
        public void ChangeTickQueue(K key)
        {
            EndTickQueueDelegateSystem();
            if (m_queues.TryGetValue(key, out m_current))
            {
                m_current.BeginTickQueueDelegateSystem();
            }
        }

        public void TickCurrentQueue()
        {
            if (m_current != null)
            {
                m_current.TickQueueDelegateSystem();
            }
        }

        public void EndTickQueueDelegateSystem()
        {
            if (m_current != null)
            {
                m_current.EndTickQueueDelegateSystem();
                m_current = null;
            }
        }
    }
}
