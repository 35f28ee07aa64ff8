/*
 * Carries the data for one queued display effect: its kind, target model, position, character,
 * attribute, value, delay and callbacks.
 */
using UnityEngine;
using System;

public class ShowEffectNeedInfo
{
    public ShowType type;
    public Goods.EquipInfo equipInfo;
    public NewMission.ShowOneModel m_model;
    public Vector3 m_pos;
    public PelnoTra.Character character;
    public RolebaseAttribute bute;
    public ulong value;
    /// <summary>
    /// ShowEffectUIController copies this into its own delay; the next queued effect waits this
    /// many seconds.
    /// </summary>
    public float m_waitTime = 0.5f;
    public Action onBegin;
    public Action onEnd;
}
