/*
 * Drives the generator panel by gamepad presses: han-开关 powers it, a field key (频率, 峰峰值, 偏置, 相位)
 * opens a keypad entry, digits gather in han_jianpanzhi, and the next field key commits the entry
 * to its display. Entered values are limited, 取消 drops a pending field entry, and in pulse mode
 * the digits between two 取消 presses set the duty.
 */
using Xunit;

public class GeneratorTests
{
    [Fact]
    public void PowerAmplitudeEntryAndOutput()
    {
        using (var lab = Lab.Gamepad("cd-实验1"))
        {
            lab.Press("han-开关");
            Assert.Equal("1KHZ", lab.Run("show han_canshu"));
            Assert.Equal("1Vpp", lab.Run("show han_canshu1"));
            Assert.Equal("0V", lab.Run("show han_canshu2"));
            lab.Press("han-峰峰值", "han-6", "han-0");
            Assert.Equal("60", lab.Run("show han_jianpanzhi"));
            // Pressing 频率 commits the pending 60 as 60mVpp and clears the keypad line.
            lab.Press("han-频率");
            Assert.Equal("60mVpp", lab.Run("show han_canshu1"));
            Assert.Equal("", lab.Run("show han_jianpanzhi"));
            lab.Press("han-onoff");
            Assert.True(lab.Script<CircuitLabController>().thboxingshuchu);
            Assert.EndsWith("material=faliang", lab.Run("show honoff"));
        }
    }

    [Fact]
    public void FrequencyNegativeOffsetAndPulseDutyEntry()
    {
        using (var lab = Lab.Gamepad("cd-实验1"))
        {
            // Frequency digits 2 and 5 give 25KHZ once 相位 commits them.
            lab.Press("han-开关", "han-频率", "han-2", "han-5", "han-相位");
            Assert.Equal("25KHZ", lab.Run("show han_canshu"));
            // The neg key may follow the first digit: 3, neg, 0 gives -30mV.
            lab.Press("han-偏置", "han-3", "han-neg", "han-0", "han-频率");
            Assert.Equal("-30mV", lab.Run("show han_canshu2"));
            lab.Press("han-偏置", "han-1", "han-point", "han-5", "han-相位");
            Assert.Equal("1.5V", lab.Run("show han_canshu2"));
            // After 脉冲波, the 3 and 0 between the two 取消 presses give a 30% duty, and the frequency
            // display is blanked.
            lab.Press("脉冲波", "han-取消", "han-3", "han-0", "han-取消");
            Assert.Equal(4, lab.Script<CircuitLabController>().hboxing);
            Assert.Equal("30%", lab.Run("show han_canshu3"));
            Assert.Equal("", lab.Run("show han_canshu"));
        }
    }

    [Fact]
    public void EntriesAreLimitedCancelledOrCommittedByAnyFieldKey()
    {
        using (var lab = Lab.Gamepad("cd-实验1"))
        {
            var gen = lab.Script<CircuitLabController>();
            // An entry of 99 ends as 60MHZ, and 30 for amplitude ends as 20Vpp, the upper limits.
            lab.Press("han-开关", "han-频率", "han-9", "han-9", "han-频率");
            Assert.Equal("60MHZ", lab.Run("show han_canshu"));
            lab.Press("han-峰峰值", "han-3", "han-0", "han-相位");
            Assert.Equal("20Vpp", lab.Run("show han_canshu1"));
            lab.Press("han-5", "han-取消");
            Assert.Equal("20Vpp", lab.Run("show han_canshu1"));
            Assert.Equal(0f, gen.hjpz);
            // This amplitude press sets hfunction to 2, and the committed 7 shows in Vrms.
            lab.Press("han-峰峰值", "han-7", "han-偏置");
            Assert.Equal(2, gen.hfunction);
            Assert.Equal("7Vrms", lab.Run("show han_canshu1"));
            // A duty entry of .5 ends as 1.
            lab.Press("脉冲波", "han-取消", "han-point", "han-5", "han-取消");
            Assert.Equal(1f, gen.DutyCycle);
        }
    }

    [Fact]
    public void OffPanelIgnoresKeysAndPowerOffResets()
    {
        using (var lab = Lab.Gamepad("cd-实验2"))
        {
            var gen = lab.Script<CircuitLabController>();
            // Before han-开关 the panel takes no keys: nothing reaches hjpz or the display.
            lab.Press("han-峰峰值", "han-5", "han-频率");
            Assert.Equal(0f, gen.hjpz);
            Assert.Equal("", lab.Run("show han_canshu1"));
            lab.Press("han-开关");
            Assert.Equal(2, gen.hboxing);
            // Here the waveform keys leave hboxing at 2.
            lab.Press("正弦", "三角波");
            Assert.Equal(2, gen.hboxing);
            // Power off clears the output, the displays and Channel1FrequencyLabel (***); power on
            // again starts from 1KHZ, not the 5 entered.
            lab.Press("han-频率", "han-5", "han-频率", "han-onoff", "han-开关");
            Assert.False(gen.OutputEnabled);
            Assert.False(gen.thboxingshuchu);
            Assert.Equal("", lab.Run("show han_canshu"));
            Assert.Equal("***", lab.Run("show Channel1FrequencyLabel"));
            lab.Press("han-开关");
            Assert.Equal("1KHZ", lab.Run("show han_canshu"));
        }
    }
}
