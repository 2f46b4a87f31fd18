/*
 * Loads scene 3 with every static at its first value and checks that after ten frames the menu
 * entries show their labels and nothing printed an exception.
 */
using Xunit;

public class LabSceneTests
{
    [Fact]
    public void LabSceneStartsAndShowsItsMenu()
    {
        using (var lab = new Lab())
        {
            lab.Run("load 3", "frames 10");
            Assert.Equal("通关模式", lab.Run("show newtask"));
            Assert.Equal("波形观察", lab.Run("show tasksy1"));
            Assert.Equal("一阶RC", lab.Run("show tasksy2"));
            Assert.Equal("有源二端口网络", lab.Run("show tasksy3"));
            Assert.Equal("返回", lab.Run("show tasktuichu"));
            Assert.DoesNotContain("Exception", lab.Output);
        }
    }
}
