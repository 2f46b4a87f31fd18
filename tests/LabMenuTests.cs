/*
 * Checks the lab menu: JoystickButton3 toggles it, a gamepad confirm or a gaze dwell chooses an
 * entry, and each choice hides the menu and moves the CircuitLabController's object.
 */
using Xunit;

public class LabMenuTests
{
    /// <summary>
    /// Run as one batch: a look, the menu key, then one frame so the toggle takes effect.
    /// </summary>
    static readonly string[] Toggle = { "look", "key JoystickButton3", "frames 1" };

    [Fact]
    public void MenuOpensClosesAndEntersEachChoiceByGamepad()
    {
        using (var lab = Lab.Gamepad())
        {
            var lab3 = lab.Script<CircuitLabController>();
            Assert.Equal("有源二端口网络", lab.Run("show tasksy3"));
            lab.Run(Toggle);
            Assert.Equal("", lab.Run("show newtask"));
            lab.Run(Toggle);
            Assert.Equal("通关模式", lab.Run("show newtask"));

            lab.Press("cd-实验1");
            Assert.Equal(1, lab3.cd_type);
            Assert.True(lab3.tl_active);
            Assert.Equal("", lab.Run("show tasksy1"));
            lab.Run(Toggle);
            lab.Press("cd-实验2");
            Assert.Equal(2, lab3.cd_type);
            Assert.True(lab3.tl1_active);
            lab.Run(Toggle);
            lab.Press("cd-实验3");
            Assert.Equal(3, lab3.cd_type);
            Assert.Equal("直测法", lab.Run("show rc1_logo"));
            // Entry 3 puts the controller at z -1.271; 新手任务 below puts it at 11.86.
            Assert.Equal(-1.271f, lab3.transform.localPosition.z, 3);
            lab.Run(Toggle);
            lab.Press("cd-新手任务");
            Assert.Equal(11.86f, lab3.transform.localPosition.z, 3);
            Assert.False(CircuitLabController.menuinput);
            lab.Run(Toggle);
            // 退出 loads scene 1.
            lab.Press("cd-退出");
            Assert.Equal("1", lab.Run("scene"));
        }
    }

    [Fact]
    public void GazeConfirmsOnlyAfterTheDwellAndTheMenuKeyToggles()
    {
        using (var lab = new Lab())
        {
            // Gaze mode: after 80 frames the entry is not chosen yet, and by 95 it is.
            lab.Run("load 3", "frames 2", "look cd-实验1", "frames 80");
            var lab3 = lab.Script<CircuitLabController>();
            Assert.Equal(0, lab3.cd_type);
            lab.Run("frames 15");
            Assert.Equal(1, lab3.cd_type);
            Assert.False(CircuitLabController.menuinput);
            // Looking at 菜单键 for long enough reopens the menu.
            lab.Run("look 菜单键", "frames 120");
            Assert.True(CircuitLabController.menuinput);
            Assert.Equal("波形观察", lab.Run("show tasksy1"));
        }
    }

    [Fact]
    public void GamepadIgnoresADwellWithoutTheButton()
    {
        using (var lab = Lab.Gamepad())
        {
            // In gamepad mode a 200-frame look without JoystickButton0 chooses nothing, and the
            // menu stays open.
            lab.Run("look cd-实验2", "frames 200");
            Assert.Equal(0, lab.Script<CircuitLabController>().cd_type);
            Assert.True(CircuitLabController.menuinput);
        }
    }

    [Fact]
    public void LevelModeKeepsTheMenuHidden()
    {
        using (var lab = new Lab())
        {
            // With control.type 2 the menu stays hidden, moved to x 100.
            control.type = 2;
            control.type_interact = 2;
            lab.Run("load 3", "frames 2");
            Assert.Equal("", lab.Run("show newtask"));
            Assert.Equal(100f, lab.Script<CircuitLabController>().menu.transform.localPosition.x);
        }
    }
}
