using UnityEngine;

// The countdown before a duel or a turn-based battle: the seconds left, counting down; at zero it
// closes.
public class CountDownPanel : UIScene
{
    public const string Path = "UI/Panel/Common/CountDownPanel";

    private UILabel m_time;
    private float m_left;

    void Awake()
    {
        m_time = transform.Find("Anchor/Time").GetComponent<UILabel>();
    }

    public void SetCountDown(DuelCountDownState state, int seconds)
    {
        m_left = seconds;
        m_time.text = seconds.ToString();
    }

    void Update()
    {
        if (m_left <= 0f)
        {
            return;
        }
        m_left -= Time.deltaTime;
        if (m_left <= 0f)
        {
            Common.UIManager.Instance.CloseScene(this);
            return;
        }
        m_time.text = Mathf.CeilToInt(m_left).ToString();
    }
}
