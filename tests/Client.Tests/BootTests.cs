/*
 * Starts the client the way the scene's Start component does, then runs up to ten engine frames
 * until ClientProxy.sharedInstance appears, and checks that the proxy is named "[ClientProxy]" and
 * sits directly under Root.root.
 */
using UnityEngine;
using Xunit;

namespace ClientTests
{
    [Collection("Lua")]
    public class BootTests
    {
        [Fact]
        public void BootThroughTheFrameLoopCreatesClientProxyUnderRoot()
        {
            EngineLoop.Reset();
            new GameObject("Start").AddComponent<Start>();
            // The loop stops as soon as sharedInstance is set, so the test needs no fixed number
            // of frames, only at most ten.
            for (int i = 0; i < 10 && ClientProxy.sharedInstance == null; i++)
            {
                EngineLoop.RunFrame();
            }

            Assert.NotNull(ClientProxy.sharedInstance);
            Assert.Equal("[ClientProxy]", ClientProxy.sharedInstance.name);
            Assert.Same(Root.root, ClientProxy.sharedInstance.transform.parent);
        }
    }
}
