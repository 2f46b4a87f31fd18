/*
 * Tests the resistor and capacitor keypads of scene 3: a button opens one keypad, digits and a
 * point gather a value, a unit key fixes its scale, and 确认 stores it in rvalue or cvalue only when
 * a unit came after the last digit.
 */
using System.Linq;
using Xunit;

public class KeypadTests
{
    /// <summary>
    /// Takes the one Line1 row of the player's line listing; Single throws if there is none or more
    /// than one.
    /// </summary>
    static string Trace(Lab lab)
    {
        return lab.Run("lines").Split('\n').Single(l => l.StartsWith("Line1 "));
    }

    [Fact]
    public void EnteredResistorAndCapacitorDriveTheRcTrace()
    {
        using (var lab = Lab.Gamepad())
        {
            var rc = lab.Script<CircuitLabController>();
            lab.Press("cd-实验2", "han-开关", "han-onoff", "shi-power");
            lab.Run("frames 1");
            string before = Trace(lab);
            lab.Press("电阻re1", "r-1", "r-千欧");
            Assert.Equal("1kΩ", lab.Run("show ResistanceDisplay"));
            lab.Press("r-确认");
            Assert.Equal(1000, rc.rvalue);
            Assert.Equal(-100f, rc.ResistanceProbe.transform.localPosition.x);
            lab.Press("电容re1", "c-1", "c-0", "c-0", "c-纳法");
            Assert.Equal("100nF", lab.Run("show CapacitanceDisplay"));
            lab.Press("c-确认");
            // cvalue is a tenth of the microfarads: 100 nF, or 0.1 µF, gives 0.01, and 2 µF gives
            // 0.2 below.
            Assert.Equal(0.01, rc.cvalue, 6);
            lab.Run("frames 1");
            Assert.NotEqual(before, Trace(lab));
        }
    }

    [Fact]
    public void ConfirmNeedsAUnitChosenAfterTheLastDigit()
    {
        using (var lab = Lab.Gamepad())
        {
            var rc = lab.Script<CircuitLabController>();
            // Keys pressed before the keypad is opened are ignored, so rvalue keeps its 20000.
            lab.Press("r-5", "r-欧姆", "r-确认");
            Assert.Equal(20000, rc.rvalue);
            lab.Press("电阻re1", "r-4", "r-确认");
            Assert.Equal(20000, rc.rvalue);
            // A digit after the unit blocks 确认, but the digits stay: 4 and 7 here, with .5 below,
            // make 47.5.
            lab.Press("r-欧姆", "r-7", "r-确认");
            Assert.Equal(20000, rc.rvalue);
            Assert.True(rc.ResistanceInputEnabled);
            lab.Press("r-point", "r-5", "r-欧姆", "r-确认");
            Assert.Equal(47.5, rc.rvalue, 4);
            lab.Press("电容re1", "c-4", "c-7", "c-微法");
            // 取消 clears the digits to 0 but leaves the keypad open for the 2 µF entry.
            lab.Press("c-取消");
            Assert.Equal("0", lab.Run("show CapacitanceDisplay"));
            lab.Press("c-2", "c-微法", "c-确认");
            Assert.Equal(0.2, rc.cvalue, 6);
        }
    }

    [Fact]
    public void ChoosingOneKeypadClosesTheOther()
    {
        using (var lab = Lab.Gamepad())
        {
            var rc = lab.Script<CircuitLabController>();
            // Opening one keypad closes the other and drops its digits and display.
            lab.Press("电阻re1", "r-3", "电容re1");
            Assert.False(rc.ResistanceInputEnabled);
            Assert.Equal(0f, rc.ResistanceAccumulated);
            Assert.Equal("", lab.Run("show ResistanceDisplay"));
            lab.Press("c-9", "电阻re1");
            Assert.False(rc.CapacitanceInputEnabled);
            Assert.Equal(0f, rc.CapacitanceAccumulated);
        }
    }
}
