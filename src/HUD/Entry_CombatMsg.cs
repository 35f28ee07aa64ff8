using System.Collections.Generic;
using UnityEngine;

namespace HUD
{
    // One floating combat number on the HUD's sub-panel: a row of sprites, one per picture of
    // its text (a pair of letters such as "op" or "ab", or a digit), tinted with its colour. It
    // flies from where it was shown towards its side and fades over HUDHelper.curveTime.
    public class Entry_CombatMsg
    {
        // UI units a number flies, and the width of one picture.
        const float FlyDistance = 60f;
        const float PictureWidth = 16f;
        // How much larger numbers start while the substitute skill is on.
        const float OverPowerScale = 1.5f;

        public GameObject gameObject;
        public string picNames = string.Empty;
        public HUDHelper.HUDColorType colorType;
        public CombatMsgDir dir;
        public uint attResults;
        public List<UISprite> sprites = new List<UISprite>();

        Vector3 m_startPos;
        float m_time;

        public Entry_CombatMsg(Transform parent)
        {
            gameObject = NGUITools.AddChild(parent.gameObject);
            gameObject.name = "CombatMsg";
            gameObject.SetActive(false);
        }

        // The pictures of a text: letters go in pairs, digits one by one.
        public static List<string> SplitPictures(string text)
        {
            List<string> pictures = new List<string>();
            for (int i = 0; i < text.Length; )
            {
                int len = char.IsLetter(text[i]) && i + 1 < text.Length && char.IsLetter(text[i + 1]) ? 2 : 1;
                pictures.Add(text.Substring(i, len));
                i += len;
            }
            return pictures;
        }

        // Shows the text at hudPos after delay seconds.
        public void Show(string text, HUDHelper.HUDColorType color, float delay, uint results, CombatMsgDir side, Vector3 hudPos)
        {
            picNames = text;
            colorType = color;
            attResults = results;
            dir = side;
            m_startPos = hudPos;
            m_time = -delay;

            List<string> pictures = SplitPictures(text);
            while (sprites.Count < pictures.Count)
            {
                sprites.Add(NGUITools.AddChild(gameObject).AddComponent<UISprite>());
            }
            for (int i = 0; i < sprites.Count; ++i)
            {
                bool used = i < pictures.Count;
                sprites[i].gameObject.SetActive(used);
                if (used)
                {
                    sprites[i].spriteName = pictures[i];
                    sprites[i].color = HUDHelper.ToColor(color);
                    sprites[i].transform.localPosition = new Vector3((i - (pictures.Count - 1) * 0.5f) * PictureWidth, 0f, 0f);
                }
            }
            gameObject.transform.localPosition = hudPos;
            gameObject.transform.localScale = Vector3.one * (EntryGens.overPower ? OverPowerScale : 1f);
            gameObject.SetActive(delay <= 0f);
        }

        // Moves the number on by dt; true once it has finished flying.
        public bool Advance(float dt)
        {
            m_time += dt;
            if (m_time < 0f)
            {
                return false;
            }
            gameObject.SetActive(true);
            float t = Mathf.Clamp01(m_time / HUDHelper.curveTime);
            Vector3 side = dir == CombatMsgDir.Up ? Vector3.up : dir == CombatMsgDir.Down ? Vector3.down : dir == CombatMsgDir.Left ? Vector3.left : Vector3.right;
            gameObject.transform.localPosition = m_startPos + side * (FlyDistance * t);
            float scale = EntryGens.overPower ? Mathf.Lerp(OverPowerScale, 1f, t) : 1f;
            gameObject.transform.localScale = Vector3.one * scale;
            for (int i = 0; i < sprites.Count; ++i)
            {
                sprites[i].alpha = 1f - t;
            }
            return m_time >= HUDHelper.curveTime;
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
