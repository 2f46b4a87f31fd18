/*
 * Drives the oscilloscope and function generator in scene 3 with gamepad presses. It reads back
 * labels, the trace bounds from the lines command, and the Vectrosity points of line and line1.
 * Signal picks experiment cd-实验1 and turns on the scope, the generator and its output. Crests
 * counts local maxima to measure cycles on screen, and Swing gives the vertical extent. Together
 * they check frequency and scale changes without fixed point lists.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The oscilloscope (shiboqifunction and the draw methods) on the lab bench, with the
/// function generator feeding it, driven through the player.</summary>
public class ScopeTests
{
    /// <summary>Gamepad confirms of the colliders in turn, then the gaze on nothing.</summary>
    static void Press(Lab lab, params string[] colliders)
    {
        // After the confirms, the gaze is left on nothing for a frame.
        lab.Press(colliders);
        lab.Run("look", "frames 1");
    }

    /// <summary>Scope on, generator on and its output on: the sine of 1 KHz, 1 Vpp.</summary>
    static Lab Signal()
    {
        var lab = Lab.Gamepad("cd-实验1");
        Press(lab, "shi-power", "han-开关", "han-onoff");
        return lab;
    }

    static CircuitLabController Scope(Lab lab) { return lab.Script<CircuitLabController>(); }

    /// <summary>Cycles on screen: the crests of the trace.</summary>
    static int Crests(List<Vector3> p)
    {
        // A crest is a point higher than the one before and not lower than the one after. The >=
        // counts a flat top of equal points once, at its first point. End points are skipped, so
        // fewer than three points give 0.
        int n = 0;
        for (int k = 1; k < p.Count - 1; k++)
            if (p[k].y > p[k - 1].y && p[k].y >= p[k + 1].y) n++;
        return n;
    }

    /// <summary>
    /// Max minus min of y. LINQ Max and Min throw on an empty list.
    /// </summary>
    static float Swing(List<Vector3> p) { return p.Max(v => v.y) - p.Min(v => v.y); }

    [Fact]
    public void Channel1TraceFollowsTheGeneratorsFrequencyAndAmplitude()
    {
        using (var lab = Signal())
        {
            Assert.Equal("1KHZ", lab.Run("show Channel1FrequencyLabel"));
            Assert.Equal("1V", lab.Run("show Channel1VoltageLabel"));
            Assert.Equal("200us", lab.Run("show StdTimeUnit1"));
            Assert.Equal("200mv", lab.Run("show StdVoltUnit1"));
            // lines reports the name, point count and x and y bounds. The 1 Vpp sine spans 0.07 in
            // y.
            Assert.Contains("Line 999 x -0.9283..-0.7437 y 1.055..1.125", lab.Run("lines"));
            Assert.Equal(2, Crests(Scope(lab).line.points3));

            // Selecting 频率, entering 2 and pressing 相位 sets 2 KHz. Doubling the frequency doubles
            // the crests to 4.
            Press(lab, "han-频率", "han-2", "han-相位");
            Assert.Equal("2KHZ", lab.Run("show Channel1FrequencyLabel"));
            Assert.Equal(4, Crests(Scope(lab).line.points3));

            // Entering 500 for peak-to-peak and closing with 频率 sets 500 mV. The span halves from
            // 0.07 to 0.035 while the crest count stays 4.
            Press(lab, "han-峰峰值", "han-5", "han-0", "han-0", "han-频率");
            Assert.Equal("500mV", lab.Run("show Channel1VoltageLabel"));
            Assert.Contains("Line 999 x -0.9283..-0.7437 y 1.0725..1.1075", lab.Run("lines"));
            Assert.Equal(4, Crests(Scope(lab).line.points3));
            Assert.DoesNotContain("Exception", lab.Output);
        }
    }

    [Fact]
    public void Channel2AndXyTrace()
    {
        using (var lab = Signal())
        {
            // td2 turns on channel 2 under the integrating circuit. Its 998 mV trace spans 0.0698,
            // close to channel 1's 0.07.
            Press(lab, "shi-td2");
            Assert.Equal("积分电路", lab.Run("show rc1_logo"));
            Assert.Equal("998mV", lab.Run("show Channel2VoltageLabel"));
            Assert.Contains("Line1 999 x -0.9283..-0.7437 y 1.0551..1.1249", lab.Run("lines"));
            Assert.Equal(2, Crests(Scope(lab).line1.points3));

            // XY mode removes line1 and draws one 1000-point line. Its y range matches channel 2
            // and its x range is only 0.07 wide.
            Press(lab, "shi-xynew");
            Assert.True(Scope(lab).txy_active);
            Assert.Null(Scope(lab).line1);
            Assert.Contains("Line 1000 x -0.871..-0.801 y 1.0551..1.1249", lab.Run("lines"));

            // Leaving XY restores line1 with its two crests. td2 then hides line1 and drops it
            // from the lines list.
            Press(lab, "shi-xynew");
            Assert.False(Scope(lab).txy_active);
            Assert.Equal(2, Crests(Scope(lab).line1.points3));
            Press(lab, "shi-td2");
            Assert.False(Scope(lab).line1.active);
            Assert.DoesNotContain("Line1", lab.Run("lines"));
        }
    }

    [Fact]
    public void ScaleKnobsChangeTheUnitsAndTheTrace()
    {
        using (var lab = Signal())
        {
            // The swing is taken before any knob turns so the later check compares a ratio rather
            // than fixed values.
            float swing = Swing(Scope(lab).line.points3);
            // One tscal press halves the time per division to 100us, and the crests fall from 2 to
            // 1.
            Press(lab, "shi-tscal");
            Assert.Equal("100us", lab.Run("show StdTimeUnit1"));
            Assert.Equal(1, Crests(Scope(lab).line.points3));

            // After JoystickButton2 the same knobs step the other way: two tscal presses go 100us,
            // 200us, 500us and the crests rise to 5.
            lab.Run("key JoystickButton2", "frames 1");
            Press(lab, "shi-tscal", "shi-tscal", "shi-vscal1");
            Assert.Equal("500us", lab.Run("show StdTimeUnit1"));
            Assert.Equal(5, Crests(Scope(lab).line.points3));
            Assert.Equal("500mv", lab.Run("show StdVoltUnit1"));
            // Moving the volt scale from 200 mV to 500 mV shrinks the swing by 500 / 200 = 2.5.
            Assert.Equal(swing / 2.5f, Swing(Scope(lab).line.points3), 4);
        }
    }

    [Fact]
    public void OutputOffDrawsTheGroundLineAndZeroLabels()
    {
        using (var lab = Signal())
        {
            Press(lab, "han-onoff");
            // With the output off, a flat 2-point line sits at y 1.09, the middle of the sine's
            // 1.055..1.125.
            Assert.Contains("Line 2 x -0.9281..-0.7434 y 1.09..1.09", lab.Run("lines"));
            Assert.Equal("0KHZ", lab.Run("show Channel1FrequencyLabel"));
            Assert.Equal("0mV", lab.Run("show Channel1VoltageLabel"));

            Press(lab, "han-onoff");
            Assert.Contains("Line 999 x -0.9283..-0.7437 y 1.055..1.125", lab.Run("lines"));
        }
    }

    [Fact]
    public void PositionsTriggerAndAutoSet()
    {
        using (var lab = Signal())
        {
            // vpos1 raises the trace by 0.0072, from 1.055 to 1.0622. tpos sets xoffest to
            // 0.00185.
            Press(lab, "shi-vpos1", "shi-tpos");
            Assert.Contains("Line 999 x -0.9283..-0.7437 y 1.0622..1.1322", lab.Run("lines"));
            Assert.Equal(0.00185f, Scope(lab).xoffest, 5);

            // The trigger knob is matched by its object; leaving it must free the next knob press.
            Press(lab, "striggerpos");
            Assert.Equal("20mV", lab.Run("show trig_voltage"));
            Press(lab, "shi-tscal");
            Assert.Equal("100us", lab.Run("show StdTimeUnit1"));
            Assert.Equal(0.0014f, Scope(lab).trigoffest, 5);

            // Autoset picks 500us and 1v, zeroes both offsets and turns on channel 2. The span
            // 0.014 is the default 0.07 divided by 1 V / 200 mV = 5.
            Press(lab, "shi-autoset-new");
            Assert.Equal("500us", lab.Run("show StdTimeUnit3"));
            Assert.Equal("1v", lab.Run("show StdVoltUnit31"));
            Assert.Equal(0f, Scope(lab).yoffest);
            Assert.Equal(0f, Scope(lab).xoffest);
            Assert.True(Scope(lab).tl1_active);
            Assert.Contains("Line 999 x -0.9283..-0.7437 y 1.083..1.097", lab.Run("lines"));
            Assert.Equal(5, Crests(Scope(lab).line.points3));
        }
    }

    [Fact]
    public void AutoSetKeepsTheVoltScaleWhenAmplitudeAndOffsetCancel()
    {
        using (var lab = Lab.Gamepad("cd-实验1"))
        {
            // 1 Vpp with an offset of -1 V, output off: the sum matches no volt range.
            Press(lab, "shi-power", "han-开关", "han-偏置", "han-1", "han-neg", "han-0", "han-0", "han-0", "han-频率");
            // The scale after the first autoset is kept so that the second run can be compared
            // with it.
            Press(lab, "shi-autoset-new");
            float scale = Scope(lab).VerticalScale;
            Press(lab, "shi-autoset-new");
            Assert.Equal(scale, Scope(lab).VerticalScale);
        }
    }

    [Fact]
    public void GazeDwellConfirmsAfterItsTimer()
    {
        using (var lab = new Lab())
        {
            // cd_type is still 0 after 90 frames of gaze and is 1 after two more frames and a look
            // away.
            lab.Run("load 3", "frames 2", "look cd-实验1", "frames 90");
            Assert.Equal(0, Scope(lab).cd_type);
            lab.Run("frames 2", "look", "frames 1");
            Assert.Equal(1, Scope(lab).cd_type);
            lab.Run("look shi-power", "frames 120", "look", "frames 1");
            Assert.True(Scope(lab).ScopeOn);
            // Power on with the generator off draws the 2-point ground line.
            Assert.Contains("Line 2 x -0.9281..-0.7434 y 1.09..1.09", lab.Run("lines"));
        }
    }

    [Fact]
    public void RulesOfPowerChannelsAndXy()
    {
        using (var lab = Signal())
        {
            // XY needs both channels on.
            Press(lab, "shi-xynew");
            Assert.False(Scope(lab).txy_active);
            // Channel 1 off hides its trace; on again draws it.
            Press(lab, "shi-td1");
            Assert.False(Scope(lab).line.active);
            Press(lab, "shi-td1");
            Assert.True(Scope(lab).line.active);
            // Channel 2 and XY are for the sine only in waveform observation.
            Press(lab, "方波", "shi-td2", "shi-xynew");
            Assert.False(Scope(lab).tl1_active);
            Assert.False(Scope(lab).txy_active);
            // Channel 1 keeps two crests after the switch to the square wave, because Crests
            // counts each flat top once.
            Assert.Equal(2, Crests(Scope(lab).line.points3));
            // Power off takes the traces away and keeps them away.
            Press(lab, "shi-power");
            // Five frames give power-off time to take effect before line is checked for null.
            lab.Run("frames 5");
            Assert.Null(Scope(lab).line);
            Assert.DoesNotContain("Line 999", lab.Run("lines"));
            Assert.DoesNotContain("Exception", lab.Output);
        }
    }
}
