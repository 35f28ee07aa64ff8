/*
 * Runs a timed progress bar for mounting that ends either by finishing or by being interrupted.
 * Open reuses or opens a single static panel and restarts its timer. Update widens the bar with
 * elapsed time and calls Close(false) when the time is up, while entering combat, losing HP or the
 * local player's death calls Close(true). Callers poll IsEnd, which reports completion once
 * s_panel is null and whether the last Close was an interruption.
 */
using Common;
using UnityEngine;

internal class MountUpProcess : UIScene
{
    private static MountUpProcess s_panel;
    /// <summary>
    /// Set by each Close and not reset by Open, so it only has meaning after IsEnd returns true.
    /// </summary>
    private static bool s_isTerminaled;

    private float m_timer;
    private int m_oriLenght;
    private UISprite m_process;
    /// <summary>
    /// HP baseline; any later drop below it interrupts the process.
    /// </summary>
    private int m_lpBlood;

    private float m_endTime = 1f;

    public static MountUpProcess Open(float time)
    {
        s_panel = Singleton<UIManager>.Instance.FindUISceneByType<MountUpProcess>();
        if (s_panel == null)
        {
            s_panel = Singleton<UIManager>.Instance.OpenScene<MountUpProcess>("UI/Panel/Mount/MountUpProcess", false, true, true);
        }
        else
        {
            s_panel.gameObject.SetActive(true);
        }

        // Reopening an existing panel restarts the timer and the HP baseline without re-running
        // Awake.
        s_panel.OnOpen(time);

        return s_panel;
    }

	public static void Close(bool isTerminaled)
    {
		// Stored before closing, so it is set even when no panel is open.
		s_isTerminaled = isTerminaled;

        if (s_panel != null)
        {
            Singleton<UIManager>.Instance.CloseScene(s_panel);
            s_panel = null;
        }
    }

	public static bool IsEnd(out bool isTerminaled)
	{
		isTerminaled = s_isTerminaled;
		return s_panel == null;
	}

    public static void terminal()
    {
        Close(true);
    }

    void Awake()
    {
		Transform tf = this.transform.FindChild("Anchor/Process");
		m_process = tf == null ? null : tf.GetComponent<UISprite>();
		if (m_process != null)
		{
            // Full width of the bar, which Update scales by the elapsed fraction.
            m_oriLenght = m_process.width;
		}

		tf = this.transform.FindChild("Anchor/Bg");
		if (tf != null)
		{
			BoxCollider cl = tf.GetComponent<BoxCollider>();
			if (cl != null)
			{
				// With its collider off, the background does not catch touches.
				cl.enabled = false;
			}
		}

		PelnoTra.LocalPlayer localPlayer = WorldState.activeScene != null ? WorldState.activeScene.GetLocalPlayer() : null;
		if (localPlayer != null)
        {
			m_lpBlood = localPlayer.props. GetBaseProp<int>(RolebaseAttribute.Hp);
		}

        Game.Sig.property.slot_AttributeChange_int += OnLPPropertyChanged;
        Game.Sig.Player.slot_DeadResponse += OnPlayerDead;
    }

    protected override void OnPreDestroy()
    {
        Game.Sig.property.slot_AttributeChange_int -= OnLPPropertyChanged;
        Game.Sig.Player.slot_DeadResponse -= OnPlayerDead;
    }

    void OnOpen(float time)
    {
        m_endTime = time;
        m_timer = 0f;

        PelnoTra.LocalPlayer localPlayer = WorldState.activeScene != null ? WorldState.activeScene.GetLocalPlayer() : null;
        if (localPlayer != null)
        {
            m_lpBlood = localPlayer.props.GetBaseProp<int>(RolebaseAttribute.Hp);
        }
    }

	void Update()
	{
        m_timer += Time.deltaTime;

        if ( m_timer > m_endTime )
        {
            Close(false);
            return;
        }

		if (m_process != null)
		{
			PelnoTra.LocalPlayer localPlayer = WorldState.activeScene != null ? WorldState.activeScene.GetLocalPlayer() : null;
			if (localPlayer != null && localPlayer.props.IsInCombatState())
			{
				Close(true);
			}
			else
			{
				// With a full width of 300 and 0.5 s elapsed out of 2 s, the bar is drawn 75 wide.
				float percent = m_timer / m_endTime;
				m_process.width = (int)(m_oriLenght * percent);
			}
		}
	}

    void OnTerminal(GameObject go)
    {
        Close(true);
    }

    void OnPlayerDead(PelnoTra.Player pl)
    {
        if (pl != null && pl.IsLocal())
        {
            OnTerminal(null);
        }
    }

	/// <summary>
	/// The passed value is ignored; the current base HP is read instead. From a baseline of 500, a
	/// reading of 480 interrupts, while 520 raises the baseline to 520.
	/// </summary>
	void OnLPPropertyChanged(PelnoTra.Character character, RolebaseAttribute type, int value, bool relativeValue)
	{
		if (character == null || !character.IsLocal())
		{
			return;
		}

        if (type == RolebaseAttribute.Hp)
        {
            int tmpBlood = m_lpBlood;

            PelnoTra.LocalPlayer localPlayer = WorldState.activeScene != null ? WorldState.activeScene.GetLocalPlayer() : null;
            if (localPlayer != null)
            {
                tmpBlood = localPlayer.props.GetBaseProp<int>(RolebaseAttribute.Hp);
            }

            if (tmpBlood < m_lpBlood)
            {
                OnTerminal(null);
            }
            else
            {
                m_lpBlood = tmpBlood;
            }
        }
    }

}
