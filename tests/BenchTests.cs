/*
 * Drives scene 3 through Lab.Press, where each press is a look at a collider, a JoystickButton0
 * confirm and one frame, then reads displays with the player's show command and fields of the one
 * CircuitLabController. Each test starts from a fresh Lab, so statics begin at their first values
 * and nothing carries over between tests. Output and V1 act only after power is on, so the tests
 * press them in that order.
 */
using Xunit;

/// <summary>The two-port bench of the lab (scene 3): DC supply, resistance box, measuring modes, meters.</summary>
public class BenchTests
{
    /// <summary>
    /// Joins the two readouts as VoltDisplay, a space, then bAshow, so one assertion checks both,
    /// e.g. "08.166 000.82".
    /// </summary>
    static string Meters(Lab lab)
    {
        return lab.Run("show VoltDisplay") + " " + lab.Run("show bAshow");
    }

    [Fact]
    public void SupplyLightsTheMetersAndV1StepsIt()
    {
        using (var lab = Lab.Gamepad("cd-实验3"))
        {
            Assert.Equal(3, lab.Script<CircuitLabController>().cd_type);
            Assert.Equal("直测法", lab.Run("show rc1_logo"));
            lab.Press("直流源-power");
            // Power alone lights the screen, but both readouts stay at 0.0000 until output is on.
            Assert.Contains("active=True", lab.Run("show yscreen"));
            Assert.Equal("0.0000 0.0000", Meters(lab));
            lab.Press("直流源-output");
            Assert.EndsWith("material=faliang", lab.Run("show ylightoutput"));
            Assert.Equal("08.166 000.82", Meters(lab));
            // One V1 press at the default fine step raises the 9 V setpoint by 0.1 to 9.1, and the
            // readouts move from 08.166/000.82 to 08.257/000.83.
            lab.Press("V1");
            Assert.Equal("09.1", lab.Run("show yv1show"));
            Assert.Equal("08.257 000.83", Meters(lab));
            // Output holds everything the program printed, so any logged exception fails the test.
            Assert.DoesNotContain("Exception", lab.Output);
        }
    }

    [Fact]
    public void ModeButtonCyclesTheFourMethods()
    {
        using (var lab = Lab.Gamepad("cd-实验3"))
        {
            // Each press of 实验三类型转换 moves to the next method, 直测法, 零示法, 短路电流, 伏安法 and back, so
            // four presses make a full cycle.
            lab.Press("直流源-power", "直流源-output", "实验三类型转换");
            Assert.Equal("零示法", lab.Run("show rc1_logo"));
            Assert.Equal("08.000 181.82", Meters(lab));
            lab.Press("实验三类型转换");
            Assert.Equal("短路电流", lab.Run("show rc1_logo"));
            Assert.Equal("000.00 0.4286", Meters(lab));
            lab.Press("实验三类型转换");
            Assert.Equal("伏安法", lab.Run("show rc1_logo"));
            Assert.Equal("000.00 0.4278", Meters(lab));
            lab.Press("实验三类型转换");
            Assert.Equal("直测法", lab.Run("show rc1_logo"));
            Assert.Equal("08.166 000.82", Meters(lab));
        }
    }

    [Fact]
    public void DialsSetTheLoadExceptInShortCircuitMode()
    {
        using (var lab = Lab.Gamepad("cd-实验3"))
        {
            lab.Press("直流源-power", "直流源-output", "实验三类型转换", "实验三类型转换", "实验三类型转换");
            lab.Press("Cylinder021 1", "Cylinder011 1", "Cylinder001", "Cylinder031 1", "Cylinder041", "Cylinder051");
            Assert.Equal("11111 .1Ω", lab.Run("show duanzuxiangtext"));
            Assert.Equal("3.0023 270.50", Meters(lab));
            // Short circuit: the load and the top two decades drop to zero and the dials are locked.
            lab.Press("实验三类型转换", "实验三类型转换", "实验三类型转换", "Cylinder001");
            // Three presses from 伏安法 pass 直测法 and 零示法 to 短路电流; the Cylinder001 turn there is
            // expected to leave Digit100 at the 1 it had.
            Assert.Equal("0 0 1", lab.Run("show LoadResistance") + " " + lab.Run("show Digit1k") + " " + lab.Run("show Digit100"));
            // JoystickButton2 turns the dials the other way: 0 wraps to 9.
            lab.Press("实验三类型转换");
            // Leaving short circuit for 伏安法 keeps the zeroed top two places, so after a frame the
            // box reads 00111 .1Ω.
            Assert.Equal("00111 .1Ω", lab.Run("frames 1", "show duanzuxiangtext"));
            lab.Run("key JoystickButton2", "frames 1");
            lab.Press("Cylinder021 1");
            // Cylinder021 turned back from 0 wraps to 9, so 00111 becomes 90111.
            Assert.Equal("90111 .1Ω", lab.Run("show duanzuxiangtext"));
        }
    }

    [Fact]
    public void SupplyKnobsNeedPowerAndStayInRange()
    {
        using (var lab = Lab.Gamepad("cd-实验3"))
        {
            // Without power, output and V1 are ignored: ty_active stays false and V1Setpoint keeps
            // its 9.
            lab.Press("直流源-output", "V1");
            Assert.False(lab.Script<CircuitLabController>().ty_active);
            Assert.Equal(9f, lab.Script<CircuitLabController>().V1Setpoint);
            // JoystickButton1 picks coarse 1 V steps.
            lab.Run("key JoystickButton1", "frames 1");
            lab.Press("直流源-power", "直流源-output");
            // 25 coarse steps up from 9 would give 34; the display stops at 30.0, the top of the
            // range.
            for (int i = 0; i < 25; i++) lab.Press("V1");
            Assert.Equal("30.0", lab.Run("show yv1show"));
            lab.Run("key JoystickButton2", "frames 1");
            // 35 coarse steps down from 30 would give -5; the display stops at 00.0.
            for (int i = 0; i < 35; i++) lab.Press("V1");
            Assert.Equal("00.0", lab.Run("show yv1show"));
            // Switching the supply off takes the output with it.
            lab.Press("直流源-power");
            Assert.False(lab.Script<CircuitLabController>().ty_active);
            Assert.EndsWith("material=myseries", lab.Run("show V1Lamp"));
            Assert.Equal("0.0000 0.0000", Meters(lab));
        }
    }

    [Fact]
    public void GazeConfirmsAfterTheDwellAndRearmsLater()
    {
        using (var lab = new Lab())
        {
            // No type_interact is set, so a look confirms on its own after a dwell: nothing is
            // chosen after 85 frames, and entry 3 is chosen by 95.
            lab.Run("load 3", "frames 1", "look cd-实验3", "frames 85");
            Assert.Equal(0, lab.Script<CircuitLabController>().cd_type);
            lab.Run("frames 10");
            Assert.Equal(3, lab.Script<CircuitLabController>().cd_type);
            // Power is still off after 100 frames on 直流源-power and on by 120, longer than the 86
            // to 95 frames the menu entry took.
            lab.Run("look 直流源-power", "frames 100");
            Assert.False(lab.Script<CircuitLabController>().DcSourceOn);
            lab.Run("frames 20");
            Assert.True(lab.Script<CircuitLabController>().DcSourceOn);
        }
    }
}
