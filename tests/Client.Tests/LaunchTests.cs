using System.Collections.Generic;
using Common;
using Common.CommonHelper;
using Database;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    [Collection("Lua")]
    public class LaunchTests : GameServerTests
    {
        // From the boot, the update state asks the patch server, finds the version current and
        // hands over to the login state's module.
        [Fact]
        public void BootRunsTheUpdateCheckIntoTheLoginState()
        {
            new GameObject("Start").AddComponent<Start>();
            Assert.True(RunUntil(() => CurrentState() != null && CurrentState().m_module is GameLoginModule));

            Assert.Equal(GameStateId.Login, CurrentState().GetStateId());
            Assert.True(GameUpdateModule.m_entered);
            Assert.False(ResourcePatch.g_updateToNewResLeve);
        }

        // A language saved before a restart is the one the boot's UI manager restores, so the
        // patch screen's texts answer in it.
        [Fact]
        public void BootRestoresTheSavedLanguage()
        {
            try
            {
                Localize.SetLanguage(LanguageType.kor);
                // A new run starts at the default language.
                Localize._curLan = Localize._oriLan = LanguageType.enu;

                new GameObject("Start").AddComponent<Start>();

                Assert.Equal(LanguageType.kor, Localize.language);
                Assert.Equal("업데이트 실패", UpdateText.RET_FAIL);
            }
            finally
            {
                Localize.SetLanguage(LanguageType.enu);
            }
        }

        private static GameStateBase CurrentState()
        {
            IGameScene scene = GameSceneManager.sharedInstance.GetCurrentTickScene();
            return scene != null ? scene.GetCurrentState() as GameStateBase : null;
        }

        // A step runs its do-func once; no condition moves on at the next tick, a false one holds
        // until the timer: DONEXT moves on, DOTIMER fires again, DEFAULT leaves it to the callback;
        // ending stops all ticking.
        [Fact]
        public void QueueStepsFollowTheirConditionsAndTimers()
        {
            EngineLoop.Reset();
            List<string> log = new List<string>();
            QueueDelegateSystem queue = new QueueDelegateSystem();
            queue.AddFuncToLoop(() => log.Add("a"));
            queue.AddFuncToLoop(() => log.Add("b"),
                new QueueDelegateSystem.TimeOveredClock(new Clocks(0.1f, true, null, () => log.Add("b-timer")), QueueDelegateSystem.TimeOverCallBack.DONEXT),
                () => false);
            queue.AddFuncToLoop(() => log.Add("c"),
                new QueueDelegateSystem.TimeOveredClock(new Clocks(0.1f, true, null, () => log.Add("c-timer")), QueueDelegateSystem.TimeOverCallBack.DOTIMER),
                () => false);
            QueueDataSystem<int, QueueDelegateSystem> all = new QueueDataSystem<int, QueueDelegateSystem>();
            all.PushQueue(1, queue);
            all.ChangeTickQueue(1);

            for (int i = 0; i < 16; i++)
            {
                all.TickCurrentQueue();
                EngineLoop.RunFrame();
            }
            Assert.Equal(new[] { "a", "b", "b-timer", "c", "c-timer", "c-timer" }, log.GetRange(0, 6));
            Assert.Equal(3, queue.nextLoopExecutedPosition);

            all.EndTickQueueDelegateSystem();
            int count = log.Count;
            for (int i = 0; i < 8; i++)
            {
                all.TickCurrentQueue();
                EngineLoop.RunFrame();
            }
            Assert.Equal(count, log.Count);

            List<string> late = new List<string>();
            QueueDelegateSystem waiting = new QueueDelegateSystem();
            waiting.AddFuncToLoop(() => late.Add("x"),
                new QueueDelegateSystem.TimeOveredClock(new Clocks(0.05f, true, null, () => late.Add("x-timer")), QueueDelegateSystem.TimeOverCallBack.DEFAULT),
                () => false);
            waiting.AddFuncToLoop(() => late.Add("y"));
            waiting.BeginTickQueueDelegateSystem();
            for (int i = 0; i < 8; i++)
            {
                waiting.TickQueueDelegateSystem();
                EngineLoop.RunFrame();
            }
            Assert.Equal(new[] { "x", "x-timer" }, late);
        }
    }
}
