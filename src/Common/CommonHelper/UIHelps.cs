using System;
using System.Collections;
using UnityEngine;

namespace Common.CommonHelper
{
    public static class UIHelps
    {
        public const string ItemViewRoot = "UI/Item/";

        public static void CloseOpenedUIPanel<T>() where T : UIScene
        {
            T panel = UIManager.Instance.FindUISceneByType<T>();
            if (panel != null)
            {
                UIManager.Instance.CloseScene(panel);
            }
        }

        // Coroutine: runs first, waits the frames, then runs then.
        public static IEnumerator DoFuncAfterFunc(Action first, int frames, Action then)
        {
            first();
            for (int i = 0; i < frames; i++)
            {
                yield return null;
            }
            then();
        }

        // Coroutine: after the seconds, shows a message box whose OK runs onOk.
        public static IEnumerator ShowMessageAfterSeconds(float seconds, string title, string content, Action onOk)
        {
            yield return new WaitForSeconds(seconds);
            ButtonInformation ok = new ButtonInformation();
            ok.buttonDelegate = go =>
            {
                if (onOk != null)
                {
                    onOk();
                }
            };
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, title + "\n" + content, ok);
        }

        // The virtual screen size the UI is laid out for.
        public static void SetUIRootContentSize(int width, int height)
        {
            UIRoot root = UIManager.Instance.root == null ? null : UIManager.Instance.root.GetComponent<UIRoot>();
            if (root != null)
            {
                root.manualWidth = width;
                root.manualHeight = height;
            }
        }

        public static T GetComponentInChild<T>(Transform root, string path) where T : Component
        {
            Transform child = root == null ? null : root.Find(path);
            return child == null ? null : child.GetComponent<T>();
        }

        public static GameObject GetGameObject(Transform root, string path)
        {
            Transform child = root == null ? null : root.Find(path);
            return child == null ? null : child.gameObject;
        }

        public static void SetUIEventVoidDelegate(GameObject go, UIEventListener.VoidDelegate onClick)
        {
            UIEventListener.Get(go).onClick = onClick;
        }

        // Puts the item's view (viewName under UI/Item/, e.g. "Inventory") into container with the
        // item's icon and, when showCount and more than one, its count; false for an unknown item.
        public static bool AttachItemToContainer(Transform container, int itemID, int itemCount, bool showCount, string viewName)
        {
            Database.Item item = Database.Item.Get(itemID);
            if (container == null || item == null)
            {
                return false;
            }
            GameObject view = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(ItemViewRoot + viewName);
            GameObject go = NGUITools.AddChild(container.gameObject, view);
            go.name = viewName;
            UIResourPath.SetAllIcon(ResourceType.Item, GetComponentInChild<UISprite>(go.transform, "Icon"), item.iconPath.ToString());
            UILabel count = GetComponentInChild<UILabel>(go.transform, "Count");
            if (count != null)
            {
                count.text = itemCount.ToString();
                count.gameObject.SetActive(showCount && itemCount > 1);
            }
            return true;
        }

        // The world position under toCamera, depth in front of it, that shows where go is seen by
        // fromCamera; false when a camera or go is missing.
        public static bool GetGameObjectPositionFromUICameraToTagCamera(GameObject go, Camera fromCamera, Camera toCamera, ref Vector3 pos, float depth)
        {
            if (go == null || fromCamera == null || toCamera == null)
            {
                return false;
            }
            Vector3 screen = fromCamera.WorldToScreenPoint(go.transform.position);
            screen.z = depth;
            pos = toCamera.ScreenToWorldPoint(screen);
            return true;
        }
    }
}
