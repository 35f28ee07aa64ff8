/*
 * Container whose direct children are UIScene objects stacked in sibling order, with the last
 * child as the top scene. It counts transitions running among its scenes through OnTransitionStart
 * and OnTransitionEnd. When a from or back-from transition ends, it applies curTransAction: it
 * hides or destroys the outgoing scene and, in queue mode, starts the incoming scene's transition.
 * When the count falls to zero, it asks its UICanvas to check whether the chain can be removed.
 */
using UnityEngine;

public class UISceneChain : MonoBehaviour
{
    /// <summary>
    /// Tells the chain what to do when the current outgoing transition ends. stayVisible keeps the
    /// outgoing scene active and destoryWhenFinish destroys it. With queueMode, toScene's
    /// transition starts only at that point.
    /// </summary>
    public class TransAction
    {
        public bool stayVisible = false;
        public bool destoryWhenFinish = false;
        public UIScene toScene = null;
        public bool queueMode = false;
    }

    public int                  m_chainId = 0;
    public int                  chainId { get { return m_chainId; } }

    public TransAction          curTransAction { get { return m_curTransAction; } set { m_curTransAction = value; } }

    private UICanvas        m_canvas = null;
    /// <summary>
    /// Incremented for each started transition and decremented for each ended one among this
    /// chain's scenes.
    /// </summary>
    private int             m_transitionCount = 0;
    private TransAction     m_curTransAction = null;

    public void AttachCanvas(UICanvas canvas)
    {
        m_canvas = canvas;
    }

    public void DetachCanvas()
    {
        m_canvas = null;
    }

    public bool IsInTransition()
    {
        return m_transitionCount > 0;
    }

    public UIScene GetTopScene()
    {
        if (transform != null && transform.childCount > 0)
        {
            return transform.GetChild( transform.childCount-1 ).GetComponent<UIScene>();
        }
        return null;
    }

    /// <summary>
    /// Walks up from the parent and keeps the first UICanvas found; m_canvas stays null if no
    /// ancestor has one.
    /// </summary>
    void FindCanvas()
    {
        for (Transform trans = transform.parent; trans != null; trans = trans.parent)
        {
            m_canvas = trans.GetComponent<UICanvas>();
            if (m_canvas != null)
            {
                break;
            }
        }
    }

    void Start()
    {
        FindCanvas();
    }

    /// <summary>
    /// Returns scene itself only when it is a direct child of this chain, otherwise null.
    /// </summary>
    public UIScene FindScene(UIScene scene)
    {
        for (int i=0; i<transform.childCount; ++i )
        {
            UIScene curScene = transform.GetChild(i).GetComponent<UIScene>();
            if (curScene != null && curScene == scene)
                return curScene;
        }
        return null;
    }

    public T FindScene<T>() where T : UIScene
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            T curScene = transform.GetChild(i).GetComponent<T>();
            if (curScene != null)
                return curScene;
        }
        return null;
    }

    /// <summary>
    /// Matches direct children by component type name. The first child with such a component wins,
    /// and the result is null when that component is not a UIScene.
    /// </summary>
    public UIScene FindWithTypeName(string type)
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            Component curScene = transform.GetChild(i).GetComponent(type);
            if (curScene != null)
                return curScene as UIScene;
        }
        return null;
    }

	public UIScene FindScene(uint instanceId)
	{
		for (int i=0; i<transform.childCount; ++i )
		{
			UIScene curScene = transform.GetChild(i).GetComponent<UIScene>();
			if (curScene != null && curScene.instanceId == instanceId)
				return curScene;
		}
		return null;
	}

    /// <summary>
    /// Reads the leading number of the last UIScene's name split at '_', searching inactive and
    /// nested scenes too. For example, a last scene named 3_Shop gives 3, so FormatIndexedNodeName
    /// receives 4; a name without '_' or without a number leaves the count at 0. The scene is then
    /// reparented with an identity local transform and given a new instance id and this chain's id.
    /// </summary>
    public bool AddScene(UIScene scene)
    {
        UIScene[] allScenes = transform.GetComponentsInChildren<UIScene>(true);
        int curSceneCount = 0;
        if (allScenes.Length > 0)
        {
            string[] nameparts = allScenes[allScenes.Length-1].name.Split('_');
            if (nameparts.Length > 1)
            {
                int index = 0;
                if (int.TryParse(nameparts[0], out index))
                {
                    curSceneCount = index;
                }
            }
        }
        scene.name = UICanvas.FormatIndexedNodeName(scene.name, curSceneCount+1);
        scene.transform.parent = transform;
        scene.transform.localPosition = Vector3.zero;
        scene.transform.localRotation = Quaternion.identity;
        scene.transform.localScale = Vector3.one;
        scene.NewInstanceId();
        scene.m_chainId = m_chainId;

        return true;
    }

	public void OnTransitionStart(UIScene.TransType type, UIScene scene)
	{
		++m_transitionCount;
	}

    public void OnTransitionEnd(UIScene.TransType type, UIScene scene)
    {
        // The decrement comes first. When toScene belongs to this chain, the queued transition
        // started below raises the count again before the zero check, so the chain is not reported
        // free while that transition runs.
        --m_transitionCount;
        switch (type)
        {
            case UIScene.TransType.TransFrom:
                if (m_curTransAction != null)
                {
                    if (!m_curTransAction.stayVisible)
                    {
                        scene.gameObject.SetActive(false);
                    }
                    if (m_curTransAction.destoryWhenFinish)
                    {
                        // Detaching removes the scene from this chain's children at once, because
                        // Destroy only takes effect at the end of the frame; GetTopScene and the
                        // finders then no longer see it.
                        scene.gameObject.transform.parent = null;
                        scene.gameObject.SetActive(false);
                        scene.DestroyThis();
                    }
                    if (m_curTransAction.queueMode && m_curTransAction.toScene != null)
                    {
                        m_curTransAction.toScene.gameObject.SetActive(true);
                        m_curTransAction.toScene.PlayToTransition(true);
                    }
                    m_curTransAction = null;
                }
                break;
            // A back-from transition always removes the outgoing scene, whatever curTransAction
            // says.
            case UIScene.TransType.TransBackFrom:
                scene.gameObject.SetActive(false);
                scene.gameObject.transform.parent = null;
                scene.DestroyThis();
                if (m_curTransAction != null && m_curTransAction.queueMode && m_curTransAction.toScene != null)
                {
                    m_curTransAction.toScene.gameObject.SetActive(true);
                    m_curTransAction.toScene.PlayBackToTransition(true);
                }
                m_curTransAction = null;
                break;
            case UIScene.TransType.TransTo:
            case UIScene.TransType.TransBackTo:
                break;
                
        }
        // At zero every transition in this chain has ended, so the canvas may now drop the chain.
        if (m_transitionCount == 0)
            m_canvas.CheckAndRemoveFreeChain(m_chainId);
    }
}
