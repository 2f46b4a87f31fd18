/*
 * Steps through the tutorial scene, index 2, in gamepad and gaze mode, checking the task text, the
 * resistor panel, the generator and scope displays, and control.process. Confirm looks at a
 * target, presses JoystickButton0, waits two frames and returns the output of one follow-up
 * command. Each step's effect is therefore read right after its confirm. The stages run in order,
 * and each prompt in the test appears only after the previous one is met.
 */
using Xunit;

public class TutorialTests
{
    static string Confirm(Lab lab, string target, string then)
    {
        return lab.Run("look " + target, "key JoystickButton0", "frames 2", then);
    }

    [Fact]
    public void GamepadGuideWalksTheStagesAndGoesBack()
    {
        using (var lab = new Lab())
        {
            control.type_interact = 2;
            // task1 is empty at 25 frames and shows the first prompt by 35. Each stick direction
            // then moves to the next prompt within two frames.
            Assert.Equal("", lab.Run("load 2", "frames 25", "show task1"));
            Assert.Equal("请前推方向键", lab.Run("frames 10", "show task1"));
            Assert.Equal("请后推方向键", lab.Run("axis Vertical 1", "frames 2", "show task1"));
            Assert.Equal("请左推方向键", lab.Run("axis Vertical -1", "frames 2", "show task1"));
            Assert.Equal("请右推方向键", lab.Run("axis Vertical 0", "axis Horizontal -1", "frames 2", "show task1"));
            Assert.Equal("请按下ok键", lab.Run("axis Horizontal 1", "frames 2", "axis Horizontal 0", "show task1"));

            // An empty look target confirms on nothing, which starts the resistor stage.
            Assert.Contains("请选择电阻", Confirm(lab, "", "show task1"));
            Assert.Contains("active=True", Confirm(lab, "电阻", "show NumberPanel"));
            // Digits 1 and 0 followed by the 千欧 unit build 10kΩ, and 确认 closes the panel.
            Assert.Equal("1", Confirm(lab, "r-1", "show show_rvalue"));
            Assert.Equal("10", Confirm(lab, "r-0", "show show_rvalue"));
            Assert.Equal("10kΩ", Confirm(lab, "r-千欧", "show show_rvalue"));
            Assert.Contains("active=False", Confirm(lab, "r-确认", "show NumberPanel"));

            Assert.Equal("1KHZ", Confirm(lab, "han-开关", "show FrequencyText"));
            Assert.Equal("5", Confirm(lab, "han-5", "show InputText"));
            // 相位 closes the entry of 5, giving 5KHZ. After 峰峰值 the same key sets 2Vpp.
            Assert.Equal("5KHZ", Confirm(lab, "han-相位", "show FrequencyText"));
            Assert.Contains("material=GeneratorVppMaterial", Confirm(lab, "han-峰峰值", "show hanpinmu"));
            Assert.Equal("2", Confirm(lab, "han-2", "show InputText"));
            Assert.Equal("2Vpp", Confirm(lab, "han-相位", "show VppText"));
            Assert.Contains("material=faliang", Confirm(lab, "han-onoff", "show honoff"));

            // Scope power draws a 1000-point trace spanning 0.056 in y.
            Assert.Equal("Line 1000 x -0.9285..-0.7437 y 1.062..1.118", Confirm(lab, "shi-power", "lines").Trim());
            // Joystick1Button2 is held for one frame before each vscal1 confirm. At 1v the span is
            // 0.028, half the first trace.
            lab.Run("hold Joystick1Button2", "frames 1", "release Joystick1Button2");
            Assert.Equal("1v", Confirm(lab, "shi-vscal1", "show ScaleUnitText"));
            Assert.Contains("y 1.076..1.104", lab.Run("lines"));
            lab.Run("hold Joystick1Button2", "frames 1", "release Joystick1Button2");
            Assert.Equal("500mv", Confirm(lab, "shi-vscal1", "show ScaleUnitText"));
            Assert.Equal(5, control.process);
            Assert.Equal("请按下微积分电路切换键，切换到微分状态", lab.Run("show task1"));

            // Stage 5 asks for JoystickButton1, which is "back" (GetKeyDown) at the other stages.
            Assert.Equal("请再次按下微积分电路切换键，切换到积分状态", lab.Run("key JoystickButton1", "frames 2", "show task1"));
            // Scene 2 is still loaded after stage 5's press. Two more JoystickButton1 presses then
            // go back to scene 1.
            Assert.Equal("2", lab.Run("scene"));
            Assert.Equal("1", lab.Run("key JoystickButton1", "frames 2", "key JoystickButton1", "frames 1", "scene"));
        }
    }

    [Fact]
    public void GazeConfirmsAfterThreeSecondsOnOneTargetAndBackLeaves()
    {
        using (var lab = new Lab())
        {
            // In gaze mode one frame per stick direction passes all four direction prompts and
            // reaches process 2.
            lab.Run("load 2", "axis Vertical 1", "frames 1", "axis Vertical -1", "frames 1", "axis Vertical 0",
                "axis Horizontal -1", "frames 1", "axis Horizontal 1", "frames 1", "axis Horizontal 0");
            Assert.Equal(2, control.process);
            // Switching from r-1 to 电阻 restarts the timer, so move is still 0 after 170 frames.
            // Fifteen more frames, 185 in all, confirm.
            lab.Run("look r-1", "frames 170", "look 电阻", "frames 170");
            Assert.Equal(0, lab.Script<LabGuideController>().move);
            lab.Run("frames 15");
            Assert.Equal(1, lab.Script<LabGuideController>().move);
            // 返回 has not yet left scene 2 after 170 frames, and it has left for scene 1 after 15
            // more.
            Assert.Equal("2", lab.Run("look 返回", "frames 170", "scene"));
            Assert.Equal("1", lab.Run("frames 15", "scene"));
        }
    }
}
