/*
 * Feeds recognised words to testspeech in scene 3 through say, and checks zoom, walking, modes and
 * recognition restarts. Starts counts StartActivity1 calls in the log, and the tests compare that
 * count before and after a status word.
 */
using System.Text.RegularExpressions;
using Xunit;

public class VoiceTests
{
    static int Starts(Lab lab)
    {
        return Regex.Matches(lab.Output, "currentActivity.StartActivity1").Count;
    }

    [Fact]
    public void WordsZoomWalkStopSetModesAndRestartRecognition()
    {
        using (var lab = new Lab())
        {
            lab.Run("load 3", "frames 1");
            Assert.Equal(1, Starts(lab));
            // 菜单 is echoed in shurukuang and leaves menuinput false.
            Assert.Equal("菜单", lab.Run("say 菜单", "frames 2", "show shurukuang"));
            Assert.False(CircuitLabController.menuinput);

            // Fully zoomed out (55.4), 后退 walks back into the zoom area (z <= 1.11797); there 向前
            // zooms both cameras in, and 后退 zooms out before it walks again.
            var voice = lab.Script<testspeech>();
            var body = voice.person.transform;
            lab.Run("say 后退", "frames 70");
            float z = body.position.z;
            Assert.True(z < 1.11797f);
            lab.Run("say 向前", "frames 10");
            Assert.Equal(53.4f, voice.camera1.fieldOfView, 3);
            Assert.Equal(53.4f, voice.camera2.fieldOfView, 3);
            Assert.Equal(z, body.position.z);
            lab.Run("say 后退", "frames 20");
            Assert.Equal(55.4f, voice.camera1.fieldOfView, 3);
            Assert.True(body.position.z < z - 0.03f);
            float x = body.position.x;
            // 向左 for 10 frames and then 停 move x by -0.06, or 0.006 a frame, and clear
            // voice_moving.
            lab.Run("say 向左", "frames 10", "say 停", "frames 10");
            Assert.Equal(x - 0.06f, body.position.x, 4);
            Assert.False(control.voice_moving);

            // Each mode word sets a static flag and switches the matching indicator material.
            Assert.Contains("material=cutiao", lab.Run("say 粗调", "frames 1", "show VA_shift"));
            Assert.False(CircuitLabController.shift);
            Assert.Contains("material=anticclockwise", lab.Run("say 逆时针", "frames 1", "show bigsmall"));
            Assert.True(CircuitLabController.adjust_small);
            lab.Run("say 积分电路", "frames 1");
            Assert.Equal(2, CircuitLabController.rc_type);
            Assert.True(CircuitLabController.RcSwitchRequested);

            int before = Starts(lab);
            // 结束录音啦 restarts recognition only after a delay: there is no new start in 25 frames
            // and there is one by 35.
            lab.Run("say 结束录音啦", "frames 25");
            Assert.Equal(before, Starts(lab));
            lab.Run("frames 10");
            Assert.Equal(before + 1, Starts(lab));
        }
    }

    [Fact]
    public void ShortMovementWordKeepsWalkingAfterTheRecognizerStatus()
    {
        using (var lab = new Lab())
        {
            lab.Run("load 3", "frames 1", "say 菜单", "frames 2", "say 前进", "frames 10");
            var body = lab.Script<testspeech>().person.transform;
            float z = body.position.z;
            lab.Run("say 结束录音啦", "frames 10");
            // 前进 keeps walking through the status word: ten more frames add 0.06 to z.
            Assert.Equal(z + 0.06f, body.position.z, 4);
        }
    }

    [Fact]
    public void ModeWordsWaitForZoomOutAndGamepadModeIgnoresWords()
    {
        using (var lab = new Lab())
        {
            lab.Run("load 3", "frames 1", "say 菜单", "frames 1", "say 后退", "frames 70", "say 向前", "frames 5",
                "say 停", "frames 1", "say 粗调", "frames 5");
            Assert.True(CircuitLabController.shift);
            // Scrolling out clears shift, which the mode word set once zoomed in.
            lab.Run("axis Mouse ScrollWheel -1", "frames 3");
            Assert.False(CircuitLabController.shift);

            control.type_interact = 2;
            // In gamepad mode 菜单 is ignored and menuinput stays true.
            lab.Run("load 3", "frames 1", "say 菜单", "frames 5");
            Assert.True(CircuitLabController.menuinput);
        }
    }
}
