/*
 * Declares named, member-less collection subclasses: action queues keyed by UInt64, a UInt64 list,
 * an action-to-string map and a linked list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AresResources;

public class AsyncActionQueueGroup : Dictionary<UInt64, AsyncActionQueue>
{
}

public class ListUInt64 : List<UInt64>
{
}

public class LockedActionGroups : Dictionary<Action<UnityEngine.Object, AssetBundle>, string>
{
}

public class UnlockedActionQueues : LinkedList<UnlockedActionParams>
{
}
