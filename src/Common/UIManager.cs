using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    // Builds the UI root (UIRoot, cameras, canvas and its base scene chain) and opens, finds and
    // closes the panels (UIScenes) on it.
    public class UIManager : Singleton<UIManager>
    {
        public static UIManager sharedInstance { get { return Instance; } }

        GameObject m_root;
        UICanvas m_canvas;
        readonly Dictionary<CameraType, Camera> m_cameras = new Dictionary<CameraType, Camera>();

        public GameObject root { get { return m_root; } }
        public UICanvas canvas { get { return m_canvas; } }
        public Camera CameraUITop { get { return GetCamera(CameraType.UITop); } }
        public Camera Camera3D { get { return GetCamera(CameraType.ThreeD); } }

        public UIManager()
        {
            Game.Sig.scene.slot_OpenLoadingPanel += () => LoadingPanel.Open();
        }

        // Safe to call again; a root destroyed with its level is built anew.
        public override void Initialize()
        {
            if (m_root != null)
            {
                return;
            }
            // The language saved by Localize.SetLanguage is the one this run starts in.
            int language = PlayerPrefs.GetInt(Database.Localize.KLanguagePrefsKey, (int)Database.Localize._curLan);
            Database.Localize._curLan = Database.Localize._oriLan = (Database.LanguageType)language;
            m_root = new GameObject("UI Root");
            Object.DontDestroyOnLoad(m_root);
            m_root.AddComponent<UIRoot>();

            m_cameras.Clear();
            AddCamera(CameraType.UI, "Camera", 1f, true);
            AddCamera(CameraType.UITop, "CameraUITop", 2f, true);
            AddCamera(CameraType.ThreeD, "Camera3D", 0f, false);
            UICamera.currentCamera = GetCamera(CameraType.UI);

            GameObject canvasGo = NGUITools.AddChild(m_root);
            canvasGo.name = "Canvas";
            m_canvas = canvasGo.AddComponent<UICanvas>();
            m_canvas.CreateChain();
        }

        void AddCamera(CameraType type, string name, float depth, bool enabled)
        {
            GameObject go = NGUITools.AddChild(m_root);
            go.name = name;
            Camera cam = go.AddComponent<Camera>();
            cam.depth = depth;
            cam.enabled = enabled;
            if (type != CameraType.ThreeD)
            {
                // NGUI's UI cameras are orthographic, one world unit a screen pixel.
                cam.orthographic = true;
                cam.orthographicSize = Screen.height / 2f;
                go.AddComponent<UICamera>();
            }
            m_cameras[type] = cam;
        }

        Camera GetCamera(CameraType type)
        {
            Camera cam;
            m_cameras.TryGetValue(type, out cam);
            return cam;
        }

        public void OpenCamera(CameraType type)
        {
            Camera cam = GetCamera(type);
            if (cam != null)
            {
                cam.enabled = true;
            }
        }

        public void ForceCloseCamera(CameraType type)
        {
            Camera cam = GetCamera(type);
            if (cam != null)
            {
                cam.enabled = false;
            }
        }

        // Loads the panel's view, gives it a T and pushes it on the base chain, then plays the
        // transitions: the old top leaves (hidden unless stayVisible) and the new one comes in.
        // isMonopolize makes the panel take every touch meant for the panels below it;
        // skipOneFrame starts its transition a frame late, once the panel has been drawn.
        public T OpenScene<T>(string path, bool isMonopolize = false, bool stayVisible = false, bool skipOneFrame = false) where T : UIScene
        {
            Initialize();
            UISceneChain chain = m_canvas.baseChain;
            GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(path);
            GameObject go = (GameObject)Object.Instantiate(prefab);
            go.name = prefab.name;
            T scene = go.GetComponent<T>();
            if (scene == null)
            {
                scene = go.AddComponent<T>();
            }

            UIScene top = chain.GetTopScene();
            chain.AddScene(scene);
            if (isMonopolize)
            {
                scene.SetMonopolize(true);
            }
            if (top != null)
            {
                UISceneChain.TransAction action = new UISceneChain.TransAction();
                action.stayVisible = stayVisible;
                action.toScene = scene;
                chain.curTransAction = action;
                top.PlayFromTransition();
            }
            scene.PlayToTransition(skipOneFrame);
            return scene;
        }

        public T FindUISceneByType<T>() where T : UIScene
        {
            if (m_canvas == null)
            {
                return null;
            }
            foreach (UISceneChain chain in m_canvas.chains)
            {
                T scene = chain.FindScene<T>();
                if (scene != null)
                {
                    return scene;
                }
            }
            return null;
        }

        // The scene leaves its chain and is destroyed when its leaving transition ends; the scene
        // below it, if it was on top, comes back.
        public void CloseScene(UIScene scene, bool skipOneFrame = false)
        {
            if (scene == null)
            {
                return;
            }
            UISceneChain chain = scene.chain;
            if (chain == null)
            {
                scene.DestroyThis();
                return;
            }
            UIScene below = chain.GetTopScene() == scene ? scene.prev : null;
            chain.curTransAction = null;
            scene.PlayBackFromTransition(skipOneFrame);
            if (below != null)
            {
                below.PlayBackToTransition(skipOneFrame);
            }
        }

        public void HideAll()
        {
            SetChainsActive(false);
        }

        public void ShowAll()
        {
            SetChainsActive(true);
        }

        void SetChainsActive(bool active)
        {
            if (m_canvas == null)
            {
                return;
            }
            foreach (UISceneChain chain in m_canvas.chains)
            {
                chain.gameObject.SetActive(active);
            }
        }
    }
}
