using System.Collections.Generic;
using UnityEngine;

// Holds the UI's scene chains under the UI root; chain 0 is the base chain that is always there.
public class UICanvas : MonoBehaviour
{
    List<UISceneChain> m_chains = new List<UISceneChain>();

    public UISceneChain baseChain { get { return m_chains.Count > 0 ? m_chains[0] : null; } }
    public List<UISceneChain> chains { get { return m_chains; } }

    // "3_ShopPanel" for ShopPanel at index 3.
    public static string FormatIndexedNodeName(string name, int index)
    {
        return index + "_" + name;
    }

    public UISceneChain CreateChain()
    {
        int chainId = m_chains.Count == 0 ? 0 : m_chains[m_chains.Count - 1].chainId + 1;
        GameObject go = NGUITools.AddChild(gameObject);
        go.name = FormatIndexedNodeName("Chain", chainId);
        UISceneChain chain = go.AddComponent<UISceneChain>();
        chain.m_chainId = chainId;
        chain.AttachCanvas(this);
        m_chains.Add(chain);
        return chain;
    }

    // A chain other than the base chain goes away once its last scene has left.
    public void CheckAndRemoveFreeChain(int chainId)
    {
        UISceneChain chain = m_chains.Find(c => c.chainId == chainId);
        if (chain == null || chain == baseChain || chain.transform.childCount > 0 || chain.IsInTransition())
        {
            return;
        }
        m_chains.Remove(chain);
        chain.DetachCanvas();
        Destroy(chain.gameObject);
    }

    // The effect queue plays one effect at a time over the UI, paced by the game clock.
    void Update()
    {
        ShowEffectUIController.Instance.Update(Time.time);
    }
}
