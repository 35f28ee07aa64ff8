/*
 * Base behaviour for one UI screen that sits as a direct child of a UISceneChain and moves in and
 * out through named Animation clips. Each Play*Transition call runs the matching start hook. That
 * hook records the current type, notifies onTransition and raises the chain's transition counter.
 * The end hook then runs once, either from the clip's finish callback or at once when no clip can
 * play, and reports back to the chain. Scene order within the chain is the sibling order of
 * transforms, which prev and next read. Textures registered with the scene are unloaded when it is
 * destroyed.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UIScene : MonoBehaviour
{
	/// <summary>
	/// The values double as clip names, because a clip is looked up by the ToString of the value;
	/// clips in m_transAnim must be named TransTo, TransFrom and so on. The numeric values also
	/// index s_backupAnimation.
	/// </summary>
	public enum TransType
	{
		Undefine = 0,
		TransTo = 1,
		TransFrom = 2,
		TransBackTo = 3,
		TransBackFrom = 4,
		TransCount = 5,
	}
	
	/// <summary>
	/// isEnd is false when a transition starts and true when it finishes.
	/// </summary>
	public delegate void TransitionDelegate(TransType type, bool isEnd);

	/// <summary>
	/// Set by UISceneChain.AddScene to the owning chain's id; it stays -1 until the scene is added.
	/// </summary>
	public int			m_chainId = -1;

	public const uint	Invalid_InstanceId = 0;
    /// <summary>
    /// Shared counter behind GenInstanceId. It is pre-incremented, so the first id handed out is 1
    /// and differs from Invalid_InstanceId until the uint wraps.
    /// </summary>
    static uint s_instanceIdGen = 0;
    /// <summary>
    /// Indexed by the integer value of a TransType to give its counterpart clip: TransTo maps to
    /// TransBackFrom, TransFrom to TransBackTo, TransBackTo to TransFrom and TransBackFrom to
    /// TransTo. PlayAnimation plays the counterpart in reverse when a type has no clip of its own.
    /// </summary>
    static string[] s_backupAnimation = {
    	TransType.Undefine.ToString(),
    	TransType.TransBackFrom.ToString(),
    	TransType.TransBackTo.ToString(),
    	TransType.TransFrom.ToString(),
    	TransType.TransTo.ToString()
    	};

	/// <summary>
	/// Animation holding the transition clips; if it is left empty, Start and PlayTransition fill
	/// it from this object's own Animation component.
	/// </summary>
	public Animation	m_transAnim;

	private uint		m_instanceId = Invalid_InstanceId;
    protected bool      m_bIsMonopolize = false;
    /// <summary>
    /// Undefine whenever no transition is running; the End hooks use it so they act only once per
    /// started transition.
    /// </summary>
    protected TransType m_curTransType = TransType.Undefine;
    public TransType curTransType { get { return m_curTransType; } }

    protected List<Material>        m_dynaUsedMaterials = new List<Material>();
    protected List<Texture2D>       m_dynaUsedTextures = new List<Texture2D>();

    public int                      chainId { get { return m_chainId; } }
    public uint                     instanceId { get { return m_instanceId; } }

    public TransitionDelegate       onTransition;

    /// <summary>
    /// Textures added here are released through TextureLoader in OnDestroy, so the scene takes over
    /// their unloading.
    /// </summary>
    public void AddDynaUsedTextures(Texture2D item)
    {
        m_dynaUsedTextures.Add(item);
    }

    public void Touch()
    { }

    public static uint GenInstanceId()
    {
        ++s_instanceIdGen;
        return s_instanceIdGen;
    }

    /// <summary>
    /// Assigns a fresh id. AddScene calls this each time the scene joins a chain, so instanceId
    /// changes if a scene is added again.
    /// </summary>
    public uint NewInstanceId()
    {
        return m_instanceId = GenInstanceId();
    }

    /// <summary>
    /// Only the direct parent is checked, so a scene nested deeper reports no chain and no chain
    /// counts its transitions.
    /// </summary>
    public UISceneChain chain
    {
        get
        {
            return transform.parent == null ? null : transform.parent.GetComponent<UISceneChain>();
        }
    }

    /// <summary>
    /// Finds this scene's index among the chain's children and returns the sibling before it.
    /// Returns null for the first child, when there is no chain, or when that sibling has no
    /// UIScene.
    /// </summary>
    public UIScene prev
    {
        get
        {
            if (chain != null)
            {
                for (int i=0; i<chain.transform.childCount; ++i )
                {
                    if (chain.transform.GetChild(i) == transform )
                    {
                        if (i>0)
                            return chain.transform.GetChild(i-1).GetComponent<UIScene>();
                        break;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Same search as prev but returns the following sibling; the last child has no next.
    /// </summary>
    public UIScene next
    {
        get
        {
            if (chain != null)
            {
                for (int i = 0; i < chain.transform.childCount; ++i )
                {
                    if (chain.transform.GetChild(i) == transform)
                    {
                        if (i < chain.transform.childCount - 1)
                            return chain.transform.GetChild(i+1).GetComponent<UIScene>();
                        break;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Unity calls this on destruction; each registered material and texture is handed back to
    /// TextureLoader before the lists are cleared.
    /// </summary>
    void OnDestroy()
    {
        for (int i=0; i<m_dynaUsedMaterials.Count; ++i)
        {
            Material mat = m_dynaUsedMaterials[i];
            TextureLoader.UnloadMaterial(mat);
        }
        m_dynaUsedMaterials.Clear();

        for (int i = 0; i < m_dynaUsedTextures.Count; ++i)
        {
            Texture2D tex = m_dynaUsedTextures[i];
            TextureLoader.UnloadTexture(ref tex);
        }
        m_dynaUsedTextures.Clear();
    }

    /// <summary>
    /// True when either the clip named after type or its counterpart from s_backupAnimation exists;
    /// m_transAnim must be non-null here.
    /// </summary>
    bool HasAnimation(TransType type)
    {
        AnimationClip clip = m_transAnim.GetClip(type.ToString());
        if (clip == null)
        {
            clip = m_transAnim.GetClip(s_backupAnimation[(int)(type)]);
        }
        return clip != null;
    }

    /// <summary>
    /// Plays the clip named after type forward, or else the counterpart clip in reverse; for
    /// example, a missing TransTo clip is served by TransBackFrom played backwards. notifyCallback
    /// is attached to the ActiveAnimation's finish event. Returns false only when neither clip
    /// exists.
    /// </summary>
    bool PlayAnimation(TransType type, EventDelegate.Callback notifyCallback)
    {
        AnimationOrTween.Direction direction = AnimationOrTween.Direction.Forward;
        AnimationClip clip = m_transAnim.GetClip(type.ToString());
        if (clip == null)
        {
            clip = m_transAnim.GetClip(s_backupAnimation[(int)type]);
            direction = AnimationOrTween.Direction.Reverse;
        }
        if (clip != null)
        {
            ActiveAnimation anim = ActiveAnimation.Play(m_transAnim, clip.name, direction, 
                AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
            if (notifyCallback != null)
                anim.onFinished.Add(new EventDelegate(notifyCallback));
            return true;
        }
        return false;
    }

    /// <summary>
    /// Disables the UIPanel for the rest of this frame and re-enables it after WaitForEndOfFrame,
    /// which delays the animation by one frame.
    /// </summary>
    IEnumerator _PostPlayTransition( TransType type, EventDelegate.Callback notifyCallback )
    {
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.enabled = false;
            yield return new WaitForEndOfFrame();
            panel.enabled = true;

            PlayAnimation(type, notifyCallback);
        }
    }

    /// <summary>
    /// Activates the scene, stops whatever m_transAnim was playing, and starts the transition.
    /// Returns false when there is no Animation component or no usable clip, and callers then fire
    /// the end hook themselves. On the deferred path it returns true before the clip has actually
    /// started.
    /// </summary>
    bool PlayTransition(TransType type, EventDelegate.Callback notifyCallback = null, bool skipOneFrame = false)
    {
        if (m_transAnim == null)
        {
            m_transAnim = GetComponent<Animation>();
        }
        gameObject.SetActive(true);
        if (m_transAnim != null)
        {
            m_transAnim.Stop();

            if (!HasAnimation(type))
            {
                // no animation found
                return false;
            }

            if (skipOneFrame && GetComponent<UIPanel>() != null)
            {
                gameObject.SetActive(true);
                StartCoroutine( _PostPlayTransition(type, notifyCallback) );
                return true;
            }
            else
            {
                return PlayAnimation(type, notifyCallback);
            }
        }
        return false;
    }

    /// <summary>
    /// Only an ActiveAnimation on this scene's own game object is seen, so this reports false when
    /// m_transAnim sits on another object.
    /// </summary>
    public bool IsInTransition()
    {
        ActiveAnimation anim = GetComponent<ActiveAnimation>();
        return anim != null && anim.isPlaying;
    }

    /// <summary>
    /// The start hook runs first so the chain counter is raised. When no transition can play, the
    /// end hook runs at once, so listeners and the chain still see a matching end.
    /// </summary>
    public bool PlayToTransition(bool skipOneFrame = false)
    {
        OnTransToStart();
        if (PlayTransition(TransType.TransTo, OnTransToEnd, skipOneFrame))
            return true;
        OnTransToEnd();
        return false;
    }

    /// <summary>
    /// Same start, play and end pattern as PlayToTransition, using the TransBackTo clip.
    /// </summary>
    public bool PlayBackToTransition(bool skipOneFrame = false)
    {
        OnTransBackToStart();
        if (PlayTransition(TransType.TransBackTo, OnTransBackToEnd, skipOneFrame))
            return true;
        OnTransBackToEnd();
        return false;
    }

    /// <summary>
    /// Same pattern, using the TransFrom clip; its end drives the chain's curTransAction handling.
    /// </summary>
    public bool PlayFromTransition(bool skipOneFrame = false)
    {
        OnTransFromStart();
        if (PlayTransition(TransType.TransFrom, OnTransFromEnd, skipOneFrame))
            return true;
        OnTransFromEnd();
        return false;
    }

    /// <summary>
    /// Same pattern, using the TransBackFrom clip; when it ends the chain destroys this scene.
    /// </summary>
    public bool PlayBackFromTransition(bool skipOneFrame = false)
    {
        OnTransBackFromStart();
        if (PlayTransition(TransType.TransBackFrom, OnTransBackFromEnd, skipOneFrame))
            return true;
        OnTransBackFromEnd();
        return false;
    }

    /// <summary>
    /// Returns early when no transition is recorded, so a second call for the same transition does
    /// nothing. The finally resets the state even if a listener or the chain throws, which keeps
    /// the next start and end pair balanced.
    /// </summary>
    public void OnTransToEnd()
    {
        if (m_curTransType == TransType.Undefine)
            return;
        try
        {
            if (onTransition != null)
                onTransition(TransType.TransTo, true);
            if (chain != null)
                chain.OnTransitionEnd(TransType.TransTo, this);
        }
        finally
        {
            m_curTransType = TransType.Undefine;
        }
    }

    /// <summary>
    /// Same guard and reset as OnTransToEnd, reporting TransFrom.
    /// </summary>
    public void OnTransFromEnd()
    {
        if (m_curTransType == TransType.Undefine)
            return;
        try
        {
            if (onTransition != null)
                onTransition(TransType.TransFrom, true);
            if (chain != null)
                chain.OnTransitionEnd(TransType.TransFrom, this);
        }
        finally
        {
            m_curTransType = TransType.Undefine;
        }
    }

    public void OnTransBackToEnd()
    {
        if (m_curTransType == TransType.Undefine)
            return;
        try
        {
            if (onTransition != null)
                onTransition(TransType.TransBackTo, true);
            if (chain != null)
                chain.OnTransitionEnd(TransType.TransBackTo, this);
        }
        finally
        {
            m_curTransType = TransType.Undefine;
        }
    }

    public void OnTransBackFromEnd()
    {
        if (m_curTransType == TransType.Undefine)
            return;
        try
        {
            if (onTransition != null)
                onTransition(TransType.TransBackFrom, true);
            if (chain != null)
                chain.OnTransitionEnd(TransType.TransBackFrom, this);
        }
        finally
        {
            m_curTransType = TransType.Undefine;
        }
    }

    /// <summary>
    /// Records the type before notifying, so the matching End hook passes its guard; the chain's
    /// transition count rises by one.
    /// </summary>
    public void OnTransToStart()
    {
        m_curTransType = TransType.TransTo;
        if (onTransition != null)
            onTransition(TransType.TransTo, false);
        if (chain != null)
            chain.OnTransitionStart(TransType.TransTo, this);
    }

    public void OnTransFromStart()
    {
        m_curTransType = TransType.TransFrom;
        if (onTransition != null)
            onTransition(TransType.TransFrom, false);
        if (chain != null)
            chain.OnTransitionStart(TransType.TransFrom, this);
    }

    public void OnTransBackToStart()
    {
        m_curTransType = TransType.TransBackTo;
        if (onTransition != null)
            onTransition(TransType.TransBackTo, false);
        if (chain != null)
            chain.OnTransitionStart(TransType.TransBackTo, this);
    }

    public void OnTransBackFromStart()
    {
        m_curTransType = TransType.TransBackFrom;
        if (onTransition != null)
            onTransition(TransType.TransBackFrom, false);
        if (chain != null)
            chain.OnTransitionStart(TransType.TransBackFrom, this);
    }

    /// <summary>
    /// playAutomatically is turned off so clips run only when PlayTransition asks for them. The
    /// finally makes OnStart run even if this setup throws.
    /// </summary>
    public void Start()
    {
        try
        {
            if (m_transAnim == null)
                m_transAnim = GetComponent<Animation>();
            if (m_transAnim != null)
            {
                m_transAnim.playAutomatically = false;
            }
        }
        finally
        {
            OnStart();
        }
    }

    /// <summary>
    /// Localizes the texts under this transform; derived scenes that override this should call the
    /// base to keep that.
    /// </summary>
    protected virtual void OnStart()
    {
        try
        {
            UITextLocalize.Localize(this.transform);
        }
        catch (System.Exception ex)
		{
			LogUploader.LogHandler(ex.Message, StackTraceUtility.ExtractStringFromException(ex), LogType.Exception);

			// Localize文本时出现异常记录下异常信息
			Common.ULogFile.sharedInstance.LogError("Localize failed ex: ", ex.ToString());
		}
    }

    /// <summary>
    /// Exceptions from OnPreDestroy are discarded so the layer change and Destroy always happen.
    /// Unity defers Destroy to the end of the frame, and the Destroyed layer marks the object until
    /// then.
    /// </summary>
    public void DestroyThis()
    {
        try
        {
            OnPreDestroy();
        }
        catch (System.Exception) { }
        finally
        {
            gameObject.layer = UniScene.LayerUtils.Destroyed;
            GameObject.Destroy(gameObject);
        }
    }

    protected virtual void OnPreDestroy()
    {
    }

    /// <summary>
    /// pathName is a slash-separated path relative to this object; the result is null when nothing
    /// matches.
    /// </summary>
    public GameObject GetChild(string pathName)
    {
        Transform child = gameObject.transform.FindChild(pathName);
        return child ? child.gameObject : null;
    }

    /// <summary>
    /// Looks up the component by its type-name string on the child at pathName; null when either
    /// the child or the component is missing.
    /// </summary>
    public Component GetChildComponent(string pathName, string typeName) 
    {
        Transform child = gameObject.transform.FindChild(pathName);
        if (child)
        {
            return child.gameObject.GetComponent(typeName);
        }
        return null;
    }

    public T GetChildComponent<T>(string pathName) where T: MonoBehaviour
    {
        Transform child = gameObject.transform.FindChild(pathName);
        if (child)
        {
            return child.gameObject.GetComponent<T>();
        }
        return null;
    }

    /// <summary>
    /// When on, a BoxCollider on the scene's object is created if needed and sized to the screen in
    /// UI units, that is screen pixels times UIRoot's pixel size adjustment, with depth 0. When
    /// off, any existing BoxCollider is destroyed.
    /// </summary>
    public void SetMonopolize(bool isMonopolize) 
    {
        m_bIsMonopolize = isMonopolize;
        BoxCollider collider = gameObject.GetComponent<BoxCollider>();
        if(m_bIsMonopolize) 
        {
            if(collider == null)
            {
                collider = gameObject.AddComponent<BoxCollider>();
            }
            float fAdjustment = UIRoot.GetPixelSizeAdjustment(gameObject);
            collider.size = new Vector3(Screen.width * fAdjustment, Screen.height * fAdjustment);
        }
        else if(collider != null)
        {
            GameObject.Destroy(collider);
        }
    }

}
