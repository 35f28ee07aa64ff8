/*
 * Declares AssetsManager as an empty subclass of Singleton<AssetsManager>.
 */
using UnityEngine;
using AresResources;

public class AssetsManager : Singleton<AssetsManager>
{
}
