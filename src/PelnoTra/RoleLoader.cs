using System.Collections.Generic;
using UnityEngine;
using UniScene;
using Network.Messages;

namespace PelnoTra
{
    // What the characters' models are made from, and their materials.
    public static class RoleLoader
    {
        public const string MonsterModelDir = "Prefab/role/monster/";
        public const string PetModelDir = "Prefab/role/pet/";
        public const string NpcModelDir = "Prefab/role/npc/";

        public class MonsterInitInfo : EntityInitInfo
        {
            public static string GetResourcePath(int id)
            {
                return MonsterModelDir + "monster_" + id;
            }

            public override string GetModelPath()
            {
                return GetResourcePath((int)m_id);
            }
        }

        public class PetInitInfo : EntityInitInfo
        {
            public static string GetResourcePath(int id)
            {
                return PetModelDir + "pet_" + id;
            }

            public override string GetModelPath()
            {
                return GetResourcePath((int)m_id);
            }
        }

        public class NpcInitInfo : EntityInitInfo
        {
            public override string GetModelPath()
            {
                return NpcModelDir + "npc_" + m_id;
            }
        }

        // A player as the game server describes it; the model is the base body of its career.
        public class PlayerInitInfo : EntityInitInfo
        {
            public RoleBaseInfo m_baseInfo;

            public PlayerInitInfo()
            {
            }

            // The player where its base info puts it.
            public PlayerInitInfo(RoleBaseInfo info)
            {
                m_baseInfo = info;
                m_code = info.m_code;
                m_x = info.m_x;
                m_z = info.m_y;
            }

            public override string MakeName()
            {
                return m_baseInfo.m_name;
            }

            public override string GetModelPath()
            {
                return ModelPathMan.s_playerModelDir + "player_" + m_baseInfo.m_career + "_0";
            }
        }

        // The renderers of the model, below its root too.
        public static List<Renderer> GetMainRenderers(GameObject root)
        {
            if (root == null)
            {
                return null;
            }
            return new List<Renderer>(root.GetComponentsInChildren<Renderer>(true));
        }

        // The part of the material's name after its last '_' ("role_alpha" gives "_alpha"); empty
        // when there is none.
        public static string GetSuffixByOriginMaterial(Material mat)
        {
            int split = mat.name.LastIndexOf('_');
            return split >= 0 ? mat.name.Substring(split) : string.Empty;
        }

        // A material of the role shader (its variant by suffix) showing tex.
        public static Material LoadMaterial_Normal(Texture tex, string suffix)
        {
            Material mat = new Material(Shader.Find("Role/Normal" + suffix));
            mat.name = "role" + suffix;
            mat.mainTexture = tex;
            return mat;
        }
    }
}
