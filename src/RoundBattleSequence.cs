/*
 * Holds a battle code together with its turn-battle init data.
 */
using UnityEngine;
using Network.Messages;
using Common;
using Database;

[ExecuteInEditMode]
public class RoundBattleSequence
{
    public uint code;
    public TurnBattleInit initData;
}
