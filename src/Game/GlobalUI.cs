using System;
using System.Collections.Generic;
using Common;

namespace Game
{
    /// <summary>
    /// Screens that any part of the game opens by type. Get gives the open one or opens it from
    /// the view path kept here; TryGet gives only an open one.
    /// </summary>
    public class GlobalUI : Singleton<GlobalUI>
    {
        public enum GroupId
        {
            Default,
        }

        public static GlobalUI sharedInstance
        {
            get { return Instance; }
        }

        static readonly Dictionary<Type, string> s_paths = new Dictionary<Type, string>
        {
            { typeof(CopyClearPanel), "UI/Panel/CopyMap/CopyClearPanel" },
            { typeof(RPAttribute), "UI/Panel/RPAttribute/RPAttribute" },
        };

        public T Get<T>(GroupId group) where T : UIScene
        {
            T panel = TryGet<T>(group);
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<T>(s_paths[typeof(T)], true, true);
            }
            return panel;
        }

        public T TryGet<T>(GroupId group) where T : UIScene
        {
            return UIManager.Instance.FindUISceneByType<T>();
        }
    }
}
