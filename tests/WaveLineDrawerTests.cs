/*
 * Checks the wave drawn in scene 3 and its redraw when C halves or V doubles the interval. FirstY
 * gives the expected first point for an interval, and each check compares it with the single line
 * in VectorLine.drawn.
 */
using System.Linq;
using UnityEngine;
using Vectrosity;
using Xunit;

public class WaveLineDrawerTests
{
    // The wave's first point, x = 0.00004, on the rising half.
    static float FirstY(float interval)
    {
        // For 200: exp(-200 × 0.01356) ≈ 0.0664; (0.0664 + 0.5) × 0.0272 ≈ 0.0154, so y ≈ 1.0154.
        return 0.0272f * (Mathf.Exp(-interval * (0.0136f - 0.00004f)) + 0.5f) + 1f;
    }

    [Fact]
    public void DrawsTheWaveAndRedrawsItWhenCHalvesAndVDoublesTheInterval()
    {
        using (var lab = new Lab())
        {
            Assert.Equal("Line 9960 x 0..0.3996 y 0.9866..1.0406", lab.Run("load 3", "frames 1", "lines"));
            Assert.Equal(FirstY(200f), VectorLine.drawn.Single().points3[0].y, 5);

            // The line list is empty in the frame of C, and the redraw appears a frame later.
            Assert.Equal("", lab.Run("key C", "frames 1", "lines"));
            Assert.Equal("100", lab.Run("show interval"));
            lab.Run("frames 1");
            Assert.Equal(FirstY(100f), VectorLine.drawn.Single().points3[0].y, 5);

            // Two V presses double 100 twice, reaching 400.
            lab.Run("key V", "frames 1", "key V", "frames 2");
            Assert.Equal("400", lab.Run("show interval"));
            Assert.Equal(FirstY(400f), VectorLine.drawn.Single().points3[0].y, 5);
        }
    }
}
