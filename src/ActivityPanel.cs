using UnityEngine;

// The activity buttons of the main screen; the welfare button lights while a welfare entry waits.
public class ActivityPanel : MonoBehaviour
{
    void Awake()
    {
        Transform welfare = transform.Find("Welfare");
        if (welfare != null)
        {
            UIEventListener.Get(welfare.gameObject).onClick = go => WelfarePanel.Open();
        }
    }

    public void SetWelfareState(bool light)
    {
        Transform vfx = transform.Find("Welfare/Vfx");
        if (vfx != null)
        {
            vfx.gameObject.SetActive(light);
        }
    }
}
