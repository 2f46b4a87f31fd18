/*
 * Enters scene 3 as level select leaves the statics, with control.process1 as the level and
 * process2 as the highest unlocked one, then steps through the level's task. 通关标识 moves move on
 * only while nextcustom offers 下一步 or 下一关, and the last step raises process2 and loads scene 1.
 * Each test starts from a fresh Lab, so the statics set here don't carry over.
 */
using UnityEngine;
using Xunit;

/// <summary>Level mode in the lab (scene 3), entered as the main menu's level select leaves the statics.</summary>
public class LevelTests
{
    static Lab Level(int level, int unlocked)
    {
        var lab = new Lab();
        control.type = 2;
        control.type_interact = 2;
        control.process1 = level;
        control.process2 = unlocked;
        control.customstart = true;
        lab.Run("load 3", "frames 1");
        return lab;
    }

    /// <summary>
    /// Gives move, the current task step, which starts at 1.
    /// </summary>
    static int Step(Lab lab)
    {
        return lab.Script<CircuitLabController>().move;
    }

    [Fact]
    public void FinishingLevelTwoUnlocksLevelThree()
    {
        using (var lab = Level(2, 2))
        {
            Assert.Equal("实验二", lab.Run("show task"));
            Assert.StartsWith("A．双踪法", lab.Run("show task22"));
            // Sets 1 kΩ and 0.1 µF, powers the generator and its output, then the scope with
            // shi-td2, which meets step A.
            lab.Press("电阻re1", "r-1", "r-千欧", "r-确认", "电容re1", "c-point", "c-1", "c-微法", "c-确认",
                "han-开关", "han-onoff", "shi-power", "shi-td2");
            lab.Run("frames 1");
            // nextcustom reads 下一步 only after a frame has checked the instruments.
            Assert.Equal("下一步", lab.Run("show nextcustom"));
            lab.Press("通关标识");
            Assert.StartsWith("B．椭圆法", lab.Run("show task22"));
            lab.Press("shi-xynew");
            lab.Run("frames 1");
            Assert.Equal("下一关", lab.Run("show nextcustom"));
            lab.Press("通关标识");
            // Finishing level 2 unlocks level 3, sets nextpass and loads scene 1, whose pass page
            // shows after one frame.
            Assert.Equal(3, control.process2);
            Assert.True(control.nextpass);
            Assert.Equal("1", lab.Run("scene"));
            lab.Run("frames 1");
            Assert.Contains("active=True", lab.Run("show pass_page"));
        }
    }

    [Fact]
    public void StepMovesOnOnlyWhileTheInstrumentsMatchIt()
    {
        using (var lab = Level(4, 4))
        {
            Assert.Equal("实验四", lab.Run("show task"));
            // With power only, 通关标识 does nothing: nextcustom stays empty and move stays 1.
            lab.Press("直流源-power", "通关标识");
            Assert.Equal("", lab.Run("show nextcustom"));
            Assert.Equal(1, Step(lab));
            lab.Press("直流源-output");
            lab.Run("frames 1");
            Assert.Equal("下一步", lab.Run("show nextcustom"));
            // With output switched off again, 通关标识 is ignored; switched back on, it advances to
            // step 2.
            lab.Press("直流源-output", "通关标识");
            Assert.Equal(1, Step(lab));
            lab.Press("直流源-output", "通关标识");
            Assert.Equal(2, Step(lab));
            Assert.Equal("B.零示法测量电路开路电压", lab.Run("show task22"));
            lab.Press("通关标识");
            Assert.Equal(2, Step(lab));
            // The mode key's move to 零示法 meets step 2.
            lab.Press("实验三类型转换", "通关标识");
            Assert.Equal(3, Step(lab));
            lab.Press("实验三类型转换");
            lab.Run("frames 1");
            // The last steps lead to process2 5 and scene 1.
            lab.Press("通关标识", "实验三类型转换");
            lab.Run("frames 1");
            Assert.Equal(5, control.process2);
            Assert.Equal("1", lab.Run("scene"));
        }
    }

    [Fact]
    public void TaskBoardOpensAndClosesInLevelFour()
    {
        using (var lab = Level(4, 4))
        {
            // Walks forward for 30 frames on the Vertical axis, then notes where the player
            // stands.
            lab.Run("axis Vertical 1", "frames 30", "axis Vertical 0");
            Vector3 walked = lab.Script<CircuitLabController>().transform.position;
            // Opening the task board disables the gyroscope; closing it enables the gyroscope
            // again and leaves the position and the 180° yaw as they were.
            lab.Press("currenttask");
            Assert.Contains("active=True", lab.Run("show taskmodel"));
            Assert.False(lab.Script<gyroscope>().enabled);
            lab.Press("taskback");
            Assert.Contains("active=False", lab.Run("show taskmodel"));
            Assert.True(lab.Script<gyroscope>().enabled);
            Assert.Equal(walked, lab.Script<CircuitLabController>().transform.position);
            Assert.Equal(180f, lab.Script<CircuitLabController>().transform.eulerAngles.y, 3);
            Assert.DoesNotContain("Exception", lab.Output);
        }
    }

    [Fact]
    public void ReturnSelectGoesBackToLevelSelect()
    {
        using (var lab = Level(1, 1))
        {
            // returnselect loads scene 1, where after a frame pass_page shows and mainmenu is
            // hidden.
            lab.Press("returnselect");
            Assert.Equal("1", lab.Run("scene"));
            lab.Run("frames 1");
            Assert.Contains("active=True", lab.Run("show pass_page"));
            Assert.Contains("active=False", lab.Run("show mainmenu"));
        }
    }
}
