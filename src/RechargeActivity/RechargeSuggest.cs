using UnityEngine;

// The "suggested" page of the recharge activity hub.
public class RechargeSuggest : MonoBehaviour
{
    void Start()
    {
        RefreshButtonGetAll();
    }

    // The "get all" button shows while the first-charge campaign has a reward to take.
    public void RefreshButtonGetAll()
    {
        Transform getAll = transform.Find("GetAll");
        if (getAll != null)
        {
            getAll.gameObject.SetActive(RechargeActivityPanel.HasActivty());
        }
    }
}
