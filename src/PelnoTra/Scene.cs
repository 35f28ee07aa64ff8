using System;
using System.Collections.Generic;
using UnityEngine;
using UniScene;

namespace PelnoTra
{
    // The world scene of a map: its entities by code, ticked each frame.
    public class Scene
    {
        private Dictionary<uint, Entity> m_entities = new Dictionary<uint, Entity>();
        private LocalPlayer m_localPlayer;

        public int mapId;

        // The scene of a turn-based battle on this map while one is fought: its actors tick with
        // the battle, and are found here by code after the map's own entities.
        public Scene battleScene;

        // Scales every camera shake.
        public static float cameraShakeGlobalPowerScale = 1f;

        public Scene(int mapId)
        {
            this.mapId = mapId;
        }

        // The camera rig following the player, if the world has made one.
        public static CameraControl GetCameraControl()
        {
            GameObject go = GameObject.Find("CameraControl");
            return go != null ? go.GetComponent<CameraControl>() : null;
        }

        // Loads the model of the entity at once; each model made from the returned holder is
        // passed to onLoaded, with userData, before it is handed out. A model not shipped loads
        // as a blank one.
        public static ResHolder LoadModelAsyncEx(EntityInitInfo info, object userData, Action<GameObject, object> onLoaded, ModelLODLevel lod, AssetLoadOption option)
        {
            string path = info.GetModelPath();
            GameObject prefab = path != null ? Resources.Load(path) as GameObject : null;
            return new ResHolder(prefab, userData, onLoaded);
        }

        public void AddEntity(Entity entity)
        {
            m_entities[entity.code] = entity;
            if (entity is LocalPlayer)
            {
                m_localPlayer = (LocalPlayer)entity;
            }
        }

        public void RemoveEntity(Entity entity)
        {
            Entity found;
            if (m_entities.TryGetValue(entity.code, out found) && found == entity)
            {
                m_entities.Remove(entity.code);
            }
            if (m_localPlayer == entity)
            {
                m_localPlayer = null;
            }
        }

        public Entity FindEntity(uint code)
        {
            Entity entity;
            if (m_entities.TryGetValue(code, out entity))
            {
                return entity;
            }
            return battleScene != null ? battleScene.FindEntity(code) : null;
        }

        public T Find<T>(uint code) where T : Entity
        {
            return FindEntity(code) as T;
        }

        public List<T> FindAll<T>() where T : Entity
        {
            List<T> found = new List<T>();
            foreach (Entity entity in m_entities.Values)
            {
                T t = entity as T;
                if (t != null)
                {
                    found.Add(t);
                }
            }
            return found;
        }

        public LocalPlayer GetLocalPlayer()
        {
            return m_localPlayer;
        }

        // Ticks every character whose object is still there (a level switch destroys them
        // before the world is left).
        public void Update(float deltaTime)
        {
            foreach (Character character in FindAll<Character>())
            {
                if (character.gameObject != null)
                {
                    character.Update(deltaTime);
                }
            }
        }

        // Takes every entity out of the scene.
        public void Destroy()
        {
            foreach (Character character in FindAll<Character>())
            {
                character.Uninitialize();
            }
            m_entities.Clear();
            m_localPlayer = null;
        }
    }
}
