using System.Collections.Generic;
using Common;
using NewMission;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // The UI tests drive the one engine loop, so they run alone.
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UICollection
    {
    }

    [Collection("UI")]
    public class UITests
    {
        static void Boot()
        {
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
        }

        static void Click(GameObject go)
        {
            UICamera.Notify(go, "OnClick", null);
        }

        // OpenScene builds the shipped view, runs Awake at once and Start on the next frame; the
        // listener's click closes the panel, which leaves the chain and is destroyed at frame end.
        [Fact]
        public void PanelOpensFromItsViewTakesAClickAndCloses()
        {
            Boot();
            bool begun = false, ended = false;
            NpcShowOnePanel panel = UIManager.Instance.OpenScene<NpcShowOnePanel>(NpcShowOnePanel.Path, true, true);
            panel.m_onBegin = () => begun = true;
            panel.m_onEnd = () => ended = true;
            UISceneChain chain = UIManager.Instance.canvas.baseChain;
            Assert.Same(panel, chain.GetTopScene());
            Assert.Equal("1_NpcShowOnePanel", panel.name);
            Assert.NotNull(panel.GetComponent<BoxCollider>());

            EngineLoop.RunFrame();
            Assert.True(begun);
            Assert.Same(panel, UIManager.Instance.FindUISceneByType<NpcShowOnePanel>());

            Click(panel.GetChild("Anchor/Close"));
            Assert.True(ended);
            Assert.Null(chain.FindScene(panel));
            Assert.Null(UIManager.Instance.FindUISceneByType<NpcShowOnePanel>());
            Assert.True(panel);
            EngineLoop.RunFrame();
            Assert.False(panel);
        }

        // A panel opened over another hides it unless asked to keep it visible; closing the top
        // one brings the one below back.
        [Fact]
        public void OpeningHidesThePanelBelowAndClosingBringsItBack()
        {
            Boot();
            StartBgPanel bg = StartBgPanel.Open();
            LoadingPanel loading = UIManager.Instance.OpenScene<LoadingPanel>(LoadingPanel.Path);
            Assert.False(bg.gameObject.activeSelf);
            Assert.Equal("2_LoadingPanel", loading.name);

            UIManager.Instance.CloseScene(loading);
            Assert.True(bg.gameObject.activeSelf);
            Assert.Same(bg, UIManager.Instance.canvas.baseChain.GetTopScene());

            PanelTool.MaskUpdatingPanel(true);
            Assert.True(bg.gameObject.activeSelf);
            PanelTool.UN_MaskPanel();
            Assert.Null(UIManager.Instance.FindUISceneByType<MaskPanel>());
        }

        // The message box shows the text; its OK button runs the delegate and closes the box.
        [Fact]
        public void MessageBoxOkRunsItsDelegate()
        {
            Boot();
            GameObject clicked = null;
            ButtonInformation ok = new ButtonInformation();
            ok.buttonName = "Buy";
            ok.buttonDelegate = go => clicked = go;
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, "Spend 10 gold?", ok, new ButtonInformation());

            MessageBoxPanel box = UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
            Assert.Equal("Spend 10 gold?", box.GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text);
            GameObject okGo = box.GetChild("Anchor/Offset/Buttons/OK");
            Assert.Equal("Buy", okGo.transform.Find("Label").GetComponent<UILabel>().text);
            Assert.True(box.GetChild("Anchor/Offset/Buttons/Cancel").activeSelf);

            Click(okGo);
            Assert.Same(okGo, clicked);
            Assert.Null(UIManager.Instance.FindUISceneByType<MessageBoxPanel>());
        }

        // Messages wait while a box is up and then show highest priority first; a prompt without
        // buttons gets a plain OK and no cancel.
        [Fact]
        public void WaitingMessagesShowByPriority()
        {
            Boot();
            SinglePanelMgr mgr = Singleton<SinglePanelMgr>.Instance;
            mgr.MessagePanel(MsgType.SystemPrompt, "first");
            mgr.MessagePanel(MsgType.SystemPrompt, "low");
            mgr.MessagePanel(MsgType.SystemPrompt, "high", null, null, 0, MsgPriority.High);

            List<string> shown = new List<string>();
            for (MessageBoxPanel box; (box = UIManager.Instance.FindUISceneByType<MessageBoxPanel>()) != null;)
            {
                shown.Add(box.GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text);
                Assert.False(box.GetChild("Anchor/Offset/Buttons/Cancel").activeSelf);
                Click(box.GetChild("Anchor/Offset/Buttons/OK"));
            }
            Assert.Equal(new[] { "first", "high", "low" }, shown);
        }

        // The effect queue, ticked by the UI canvas each frame, plays one effect and waits its
        // time before the next.
        [Fact]
        public void EffectQueueShowsEffectsInOrder()
        {
            Boot();
            ShowEffectUIController queue = ShowEffectUIController.Instance;
            queue.Init();
            queue.AddShowType(new ShowEffectNeedInfo { type = ShowType.TaskCompleted, m_pos = new Vector3(1f, 2f, 3f) });
            queue.AddShowType(new ShowEffectNeedInfo { type = ShowType.ChapterCompleted });

            EngineLoop.Run(3);
            GameObject task = GameObject.Find("g_4");
            Assert.NotNull(task);
            Assert.Equal(new Vector3(1f, 2f, 3f), task.transform.position);
            Assert.Null(GameObject.Find("g_8"));
            Assert.Single(queue.GetShowEffectList());

            EngineLoop.Run(16);
            GameObject chapter = GameObject.Find("g_8");
            Assert.NotNull(chapter);
            Assert.Equal(UniScene.LayerUtils.UITop, chapter.layer);
            Assert.Empty(queue.GetShowEffectList());
        }

        // The flipbook shows its first texture at once, then one per period (1 s); the last stays its
        // full period before the next loop begins.
        [Fact]
        public void FlipbookCyclesItsTextures()
        {
            Boot();
            GameObject go = new GameObject("Flipbook");
            UITextureAnimation anim = go.AddComponent<UITextureAnimation>();
            anim.m_loop = true;
            for (int i = 0; i < 3; ++i)
            {
                anim.m_textures.Add(new Texture2D(8, 4) { name = "frame" + i });
            }
            UITexture tex = go.GetComponent<UITexture>();

            List<string> seen = new List<string>();
            List<int> frames = new List<int>();
            for (int frame = 0; frame < 100; ++frame)
            {
                EngineLoop.RunFrame();
                string name = tex.mainTexture.name;
                if (seen.Count == 0 || seen[seen.Count - 1] != name)
                {
                    seen.Add(name);
                    frames.Add(0);
                }
                frames[frames.Count - 1]++;
            }
            Assert.Equal(new[] { "frame0", "frame1", "frame2", "frame0" }, seen);
            Assert.Equal(frames[1], frames[2]);
            Assert.Equal(8, tex.width);
        }
    }
}
