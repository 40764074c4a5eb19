/*
 * Tests the MonoBehaviour helpers on the fake engine loop: CoroutineExecutor, CaptureService with
 * Blur, SeqframeAnim, ShowFPS, IMFPS, InitGlobalShaderVar, UnityLoggerHandler, Model.Log,
 * worldPos2GraphicPos and ReferenceCollector. Each test resets the loop and records every log
 * message in logs, which later asserts read. Frames advances the loop by a fixed step, and Steps
 * is a coroutine that writes a trace entry at each resume.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Idletank;
using Model;
using MonoScript;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class UnitySceneTests : IDisposable
    {
        /// <summary>
        /// One list per test instance. The handler is removed in Dispose, so later instances do not
        /// append to it.
        /// </summary>
        readonly List<(string text, LogType type)> logs = new List<(string, LogType)>();

        public UnitySceneTests()
        {
            EngineLoop.Reset();
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
        }

        void OnLog(string condition, string stackTrace, LogType type) { logs.Add((condition, type)); }

        static void Frames(int n, float dt)
        {
            for (int i = 0; i < n; i++) EngineLoop.Frame(dt);
        }

        /// <summary>
        /// Adds tag plus index and yields, n times. The resume after the last yield either throws
        /// "boom" plus the tag or adds tag plus "end", so an n-step routine finishes on its n+1th
        /// resume.
        /// </summary>
        static IEnumerator Steps(List<string> trace, string tag, int n, bool fail = false)
        {
            for (int i = 0; i < n; i++)
            {
                trace.Add(tag + i);
                yield return null;
            }
            if (fail) throw new InvalidOperationException("boom " + tag);
            trace.Add(tag + "end");
        }

        [Fact]
        public void CoroutineExecutorCreateWaitsThenCallsBackAndDestroysItself()
        {
            var ao = new AsyncOperation();
            int aoDone = 0, routineDone = 0, nullDone = 0;
            var trace = new List<string>();
            CoroutineExecutor.Create(ao, () => aoDone++);
            CoroutineExecutor.Create(Steps(trace, "r", 2), () => routineDone++);
            // With a null operation the callback runs during Create itself.
            CoroutineExecutor.Create((AsyncOperation)null, () => nullDone++);
            Assert.Equal(1, nullDone);

            // The two-step routine has finished and called back once. The pending operation keeps
            // its executor object alive and its callback waiting.
            Frames(3, 0.1f);
            Assert.Equal(0, aoDone);
            Assert.Equal(1, routineDone);
            Assert.Equal(new[] { "r0", "r1", "rend" }, trace);
            Assert.NotNull(GameObject.Find("temp_CoroutineExecutor"));

            // One frame after isDone the callback runs and the executor object is destroyed. Two
            // more frames show the callback does not run again.
            ao.isDone = true;
            EngineLoop.Frame(0.1f);
            Assert.Equal(1, aoDone);
            Assert.Null(GameObject.Find("temp_CoroutineExecutor"));
            Frames(2, 0.1f);
            Assert.Equal(1, aoDone);
        }

        [Fact]
        public void CoroutineQueueRunsInOrderAndSurvivesAnException()
        {
            var trace = new List<string>();
            CoroutineExecutor.DoStartCoroutineQueue(Steps(trace, "a", 2));
            CoroutineExecutor.DoStartCoroutineQueue(Steps(trace, "b", 1, fail: true));
            CoroutineExecutor.DoStartCoroutineQueue(Steps(trace, "c", 1));
            Frames(6, 0.1f);
            // Queued routines run strictly one after another. b's exception is logged as an error,
            // and the queue moves on to c.
            Assert.Equal(new[] { "a0", "a1", "aend", "b0", "c0", "cend" }, trace);
            Assert.Contains(logs, l => l.type == LogType.Error && l.text.Contains("boom b"));

            // A new routine after the queue went idle starts a fresh driver.
            CoroutineExecutor.DoStartCoroutineQueue(Steps(trace, "d", 1));
            Frames(2, 0.1f);
            Assert.Equal("dend", trace[trace.Count - 1]);
        }

        [Fact]
        public void DoStopCoroutineHandlesQueuedRunningAndPlainRoutines()
        {
            var trace = new List<string>();
            var running = Steps(trace, "a", 5);
            var queued = Steps(trace, "b", 1);
            var last = Steps(trace, "c", 1);
            CoroutineExecutor.DoStartCoroutineQueue(running);
            CoroutineExecutor.DoStartCoroutineQueue(queued);
            CoroutineExecutor.DoStartCoroutineQueue(last);
            // Stopping a routine that has not started takes it out of the queue. Two steps of the
            // running routine happen before it is stopped, and then c runs.
            CoroutineExecutor.DoStopCoroutine(queued);
            EngineLoop.Frame(0.1f);
            CoroutineExecutor.DoStopCoroutine(running);
            Frames(3, 0.1f);
            Assert.Equal(new[] { "a0", "a1", "c0", "cend" }, trace);

            var plain = Steps(trace, "p", 5);
            // p0 is traced although the routine is stopped right after starting, so
            // DoStartCoroutine runs the first step at once. Later frames add nothing.
            CoroutineExecutor.DoStartCoroutine(plain);
            CoroutineExecutor.DoStopCoroutine(plain);
            Frames(3, 0.1f);
            Assert.Equal("p0", trace[trace.Count - 1]);

            // Stopping the queue's finished routine leaves the other routines running.
            CoroutineExecutor.DoStartCoroutine(Steps(trace, "o", 1));
            CoroutineExecutor.DoStopCoroutine(last);
            Frames(2, 0.1f);
            Assert.Equal("oend", trace[trace.Count - 1]);
        }

        static Camera NewCamera(string name)
        {
            var cam = new GameObject(name).AddComponent<Camera>();
            // 1920 by 1080 pixels, which sampleSize scales down for the capture texture.
            cam.pixelWidth = 1920;
            cam.pixelHeight = 1080;
            return cam;
        }

        [Fact]
        public void CaptureServiceRendersSceneThenUiThroughBlurAndRestoresCameras()
        {
            var capture = new GameObject("capture").AddComponent<CaptureService>();
            capture.sceneCamera = NewCamera("scene");
            capture.uiCamera = NewCamera("ui");
            capture.sampleSize = 0.5f;
            capture.blurSize = 3;
            var uiTarget = new RenderTexture(10, 10, 0);
            capture.uiCamera.targetTexture = uiTarget;
            capture.sceneCamera.enabled = false;
            int finished = 0;

            // Render completes within the call: the callback has run, and the texture is ready
            // when Render returns.
            capture.Render(() => finished++);

            RenderTexture rt = capture.texture;
            Assert.Equal(1, finished);
            // sampleSize 0.5 of 1920 by 1080 gives 960 by 540.
            Assert.Equal((960, 540, FilterMode.Point), (rt.width, rt.height, rt.filterMode));
            // Each camera rendered once into the capture. Afterwards the scene camera is back to
            // disabled with no target, the UI camera has its own target again, and the scene
            // camera's Blur is switched off.
            Assert.Equal(new[] { rt }, capture.sceneCamera.renderedTargets);
            Assert.Equal(new[] { rt }, capture.uiCamera.renderedTargets);
            Assert.False(capture.sceneCamera.enabled);
            Assert.Null(capture.sceneCamera.targetTexture);
            Assert.Same(uiTarget, capture.uiCamera.targetTexture);
            Assert.False(capture.sceneCamera.GetComponent<Blur>().enabled);

            // Per camera: copy in, passes 0 and 1 per iteration with widening offsets, copy out to the capture.
            int colorScale = Shader.PropertyToID("_ColorScale");
            var blits = Graphics.blits;
            // 16 blits, 8 per camera: one copy, three iterations of two passes, one copy. The
            // offsets grow from blurSize by one each iteration: 3, 4, 5.
            Assert.Equal(16, blits.Count);
            for (int cam = 0; cam < 2; cam++)
            {
                var b = blits.GetRange(cam * 8, 8);
                Assert.Equal(new[] { -1, 0, 1, 0, 1, 0, 1, -1 }, b.ConvertAll(x => x.pass));
                Assert.Equal(new[] { 3f, 3f, 4f, 4f, 5f, 5f }, b.GetRange(1, 6).ConvertAll(x => x.param.x));
                Assert.Same(rt, b[7].dest);
                Assert.Equal(cam == 0 ? 0.95f : 0.85f, b[1].mat.GetFloat(colorScale));
            }
            // Every temporary render texture taken during the blur has been released.
            Assert.Equal(0, RenderTexture.liveTemporaryCount);

            UnityEngine.Object.Destroy(capture.gameObject);
            EngineLoop.Frame(0.1f);
            // Destroying the capture object frees its texture after a frame. A destroyed Unity
            // object converts to false.
            Assert.False(rt);
        }

        [Fact]
        public void BlurWithoutIterationsCopiesAndReleasesItsTemporary()
        {
            var cam = NewCamera("cam");
            var blur = cam.gameObject.AddComponent<Blur>();
            blur.blurIterations = 0;
            var target = new RenderTexture(4, 4, 0);
            cam.targetTexture = target;
            cam.Render();
            // With no iterations only two plain copies happen, the second into the camera's
            // target.
            Assert.Equal(new[] { -1, -1 }, Graphics.blits.ConvertAll(x => x.pass));
            Assert.Same(target, Graphics.blits[1].dest);
            Assert.Equal(0, RenderTexture.liveTemporaryCount);
        }

        [Fact]
        public void BlurThatFoundNoSupportLeavesTheSharedMaterialToTheOthers()
        {
            var cam = NewCamera("cam");
            cam.gameObject.AddComponent<Blur>().blurIterations = 1;
            SystemInfo.supportsImageEffects = false;
            try
            {
                // The second Blur disables itself when image effects are unsupported. The first
                // still renders its one iteration with the material they share.
                Assert.False(NewCamera("unsupported").gameObject.AddComponent<Blur>().enabled);
            }
            finally
            {
                SystemInfo.supportsImageEffects = true;
            }
            cam.Render();
            Assert.Equal(new[] { -1, 0, 1, -1 }, Graphics.blits.ConvertAll(x => x.pass));
        }

        static (SeqframeAnim anim, Material mat) NewAnim(int u, int v, int total)
        {
            var go = new GameObject("anim");
            var renderer = go.AddComponent<Renderer>();
            var anim = go.AddComponent<SeqframeAnim>();
            anim._u = u;
            anim._v = v;
            anim._frameTotal = total;
            anim._frameDelta = 0.5f;
            anim._renderer = renderer;
            return (anim, renderer.material);
        }

        [Fact]
        public void SeqframeAnimStepsThroughTheCells()
        {
            // In a 4 by 2 sheet, the scale of -1/4 and -1/2 selects one cell. The offsets fit one
            // cell step on the first frame and one more every 0.5 s: cells 1, 2, 5 and then 9,
            // which wraps to 1 of 8. Cell k sits at column k mod 4 times 0.25 and row k/4 times
            // -0.5.
            var (_, mat) = NewAnim(4, 2, 8);
            EngineLoop.Frame(0.25f);
            Assert.Equal(new Vector2(-0.25f, -0.5f), mat.GetTextureScale("_MainTex"));
            Assert.Equal(new Vector2(0.25f, 0), mat.GetTextureOffset("_MainTex"));
            EngineLoop.Frame(0.25f);
            Assert.Equal(new Vector2(0.5f, 0), mat.GetTextureOffset("_MainTex"));
            Frames(3, 0.5f);
            Assert.Equal(new Vector2(0.25f, -0.5f), mat.GetTextureOffset("_MainTex"));
            Frames(4, 0.5f);
            Assert.Equal(new Vector2(0.25f, 0), mat.GetTextureOffset("_MainTex"));
        }

        [Fact]
        public void SeqframeAnimSingleColumnWalksRowsAndRejectsTooManyFrames()
        {
            var (_, column) = NewAnim(1, 4, 4);
            var (_, bad) = NewAnim(2, 2, 5);
            Frames(2, 0.5f);
            // A one-column strip moves along its rows.
            Assert.Equal(new Vector2(1, -0.5f), column.GetTextureOffset("_MainTex"));
            // Five frames do not fit a 2 by 2 sheet. An error is logged, and the material keeps
            // scale one and offset x 0.
            Assert.Contains(logs, l => l.type == LogType.Error && l.text.Contains("frameTotal should be less than u*v"));
            Assert.Equal(Vector2.one, bad.GetTextureScale("_MainTex"));
            Assert.Equal(0f, bad.GetTextureOffset("_MainTex").x);
        }

        [Fact]
        public void ShowFPSCountsFramesOverTheIntervalAndColoursTheText()
        {
            var go = new GameObject("fps");
            var text = go.AddComponent<Text>();
            var show = go.AddComponent<ShowFPS>();
            Frames(65, 1f / 64);
            // 65 frames of 1/64 s pass the one-second interval, giving 65 FPS in green. 16 frames
            // of 1/16 s give yellow, and 4 frames of 0.25 s give red.
            Assert.Equal(("65 FPS", Color.green), (text.text, text.color));
            Frames(16, 1f / 16);
            Assert.Equal(("16 FPS", Color.yellow), (text.text, text.color));
            Frames(4, 0.25f);
            Assert.Equal(("4 FPS", Color.red), (text.text, text.color));
            // The overshoot past the interval end is part of the divisor: 3 frames over 1.125 s.
            Frames(3, 0.375f);
            // 3 frames over 1.125 s is 2.67, stored as 2.
            Assert.Equal(2, show.fps);
        }

        static void Mouse(EventType type, float x, float y, float dt = 0.1f)
        {
            // Sets the current event before the frame, so IMFPS handles it there with dt as the
            // time since the previous event.
            Event.current = new Event { type = type, mousePosition = new Vector2(x, y) };
            EngineLoop.Frame(dt);
        }

        [Fact]
        public void IMFPSDrawsOutlinedDigitsAndDragsOrTaps()
        {
            var fps = new GameObject("imfps").AddComponent<IMFPS>();
            Frames(65, 1f / 64);
            var labels = GUI.drawnLabels;
            // Eight outline copies in black, one pixel off in each direction, then the white
            // digits last at (5,5). All are drawn at 3 times scale.
            Assert.Equal(9, labels.Count);
            Assert.All(labels, l => Assert.Equal("65", l.text));
            Assert.Equal((new Rect(5, 5, 100, 40), Color.white, 3f), (labels[8].position, labels[8].color, labels[8].matrix.m00));
            Assert.Equal((new Rect(4, 4, 100, 40), Color.black), (labels[0].position, labels[0].color));

            int clicks = 0;
            fps.onClick = () => clicks++;
            Mouse(EventType.MouseDown, 10, 10);
            Mouse(EventType.MouseDrag, 12, 10);
            // A 2-pixel move does not drag. After the 12-pixel move the label shifts by 10 to x
            // 15, with its outline at 14, and the release after a drag is not a click.
            Assert.Equal(5f, GUI.drawnLabels[8].position.x);
            Mouse(EventType.MouseDrag, 22, 10);
            Mouse(EventType.MouseUp, 22, 10, 2f);
            Assert.Equal((15f, 14f), (GUI.drawnLabels[8].position.x, GUI.drawnLabels[0].position.x));
            Assert.Equal(0, clicks);

            // A press at x 200 and a press held 1.5 s are not clicks. The same 1-pixel press
            // released after 0.5 s is.
            Mouse(EventType.MouseDown, 200, 10);
            Mouse(EventType.MouseUp, 200, 10, 2f);
            Mouse(EventType.MouseDown, 20, 10);
            Mouse(EventType.MouseUp, 21, 10, 1.5f);
            Assert.Equal(0, clicks);
            Mouse(EventType.MouseDown, 20, 10);
            Mouse(EventType.MouseUp, 21, 10, 0.5f);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void InitGlobalShaderVarSetsTheGlobalsOnAwake()
        {
            Shader.SetGlobalFloat("_GlobalDimmer", 0.2f);
            Shader.SetGlobalInt("_GlobalInvertSceneClr", 1);
            new GameObject("init").AddComponent<InitGlobalShaderVar>();
            // Awake puts the dimmer back to 1 and the invert flag back to 0, and logs a warning.
            Assert.Equal((1f, 0), (Shader.GetGlobalFloat("_GlobalDimmer"), Shader.GetGlobalInt("_GlobalInvertSceneClr")));
            Assert.Contains(logs, l => l.type == LogType.Warning);
        }

        [Fact]
        public void UnityLoggerHandlerEnableFalseSilencesDebugAndTrueRestoresIt()
        {
            // Calling enable(false) twice and then true once still restores logging. Logs, errors
            // and exceptions sent while it is off never reach the handler.
            UnityLoggerHandler.enable(true);
            Debug.Log("heard");
            UnityLoggerHandler.enable(false);
            UnityLoggerHandler.enable(false);
            Debug.LogError("lost");
            Debug.LogException(new Exception("lost too"));
            UnityLoggerHandler.enable(true);
            Debug.Log("heard again");
            Assert.Equal(new[] { ("heard", LogType.Log), ("heard again", LogType.Log) }, logs);
        }

        [Fact]
        public void ModelLogGoesToUnityOrToTheSystemConsole()
        {
            Log.Info("i");
            Log.Debug("d");
            Log.Warning("w");
            Log.Error("e");
            // Info and Debug map to plain logs, Warning and Error to their own levels.
            Assert.Equal(new[] { ("i", LogType.Log), ("d", LogType.Log), ("w", LogType.Warning), ("e", LogType.Error) }, logs);

            var console = new StringWriter();
            TextWriter old = Console.Out;
            Console.SetOut(console);
            try
            {
                // With the system console on, messages go only to Console.Out, one per line. The
                // Unity log count stays at 4, and both settings are put back in finally.
                Log.useSystemConsole = true;
                Log.Warning("w2");
                Log.Error("e2");
            }
            finally
            {
                Log.useSystemConsole = false;
                Console.SetOut(old);
            }
            Assert.Equal("w2" + Environment.NewLine + "e2" + Environment.NewLine, console.ToString());
            Assert.Equal(4, logs.Count);
        }

        [Fact]
        public void WorldPos2GraphicPosLiftsHeightAlongTheCameraPitch()
        {
            // A 30-degree pitch maps height 1 to y cos 30 = 0.866 and adds sin 30 = 0.5 to z, so z
            // becomes 3.5; x is unchanged.
            GlobalDefine.s_cameraRotation = 30;
            Vector3 p = Utilities.worldPos2GraphicPos(new Vector3(2, 1, 3));
            Assert.Equal(2f, p.x, 4);
            Assert.Equal(0.8660f, p.y, 4);
            Assert.Equal(3.5f, p.z, 4);
        }

        [Fact]
        public void ReferenceCollectorKeepsTheFirstEntryOfAKey()
        {
            var rc = new GameObject("rc").AddComponent<ReferenceCollector>();
            rc.data.Add(new ReferenceCollectorData { key = "hp", data = "10" });
            rc.data.Add(new ReferenceCollectorData { key = "hp", data = "20" });
            rc.data.Add(new ReferenceCollectorData { key = "mp", data = "5" });
            // Rebuilding keeps the first entry of a repeated key. A missing key, or a stored value
            // of another type, gives null.
            rc.OnAfterDeserialize();
            Assert.Equal(("10", "5"), (rc.Get<string>("hp"), rc.Get<string>("mp")));
            Assert.Null(rc.Get<string>("xp"));
            Assert.Null(rc.Get<GameObject>("hp"));

            rc.data.RemoveAt(0);
            // After the first "hp" entry is removed and the map rebuilt, the second entry's value
            // is returned.
            rc.OnAfterDeserialize();
            Assert.Equal("20", rc.Get<string>("hp"));
        }
    }
}
