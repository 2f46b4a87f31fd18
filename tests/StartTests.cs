/*
 * Covers the start scene's first-run agreement, the main menu reached by gaze or gamepad, level
 * selection, and button navigation between scenes. The first test keeps the prefs path from one
 * Lab and passes it to a second, so the second start reads what the first saved. MainMenu builds a
 * Lab already on scene 1. Gaze targets fire only after a steady look of set frames, and the frame
 * counts in the tests bracket that time.
 */
using System.IO;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Opening sentence of the privacy text, matched with StartsWith.
    /// </summary>
    const string Privacy = "本应用尊重并保护所有使用服务用户的个人隐私权。";

    [Fact]
    public void FirstRunAgreementIsShownOnceAndSaved()
    {
        string prefs;
        using (var lab = new Lab())
        {
            prefs = lab.Prefs;
            Assert.StartsWith("privatemenu active=True", lab.Run("frames 1", "show privatemenu"));
            // Each diss pages topic1 forward: the terms text, then privacy with the menu still
            // open, and the third diss closes privatemenu.
            lab.Run("click diss");
            Assert.StartsWith("在此特别提醒您（用户）", lab.Run("show topic1"));
            lab.Run("click diss");
            Assert.StartsWith(Privacy, lab.Run("show topic1"));
            Assert.StartsWith("privatemenu active=True", lab.Run("show privatemenu"));
            lab.Run("click diss");
            Assert.StartsWith("privatemenu active=False", lab.Run("show privatemenu"));
        }
        // The same prefs file keeps the agreement hidden on the second start. The file is deleted
        // only after both Labs are done.
        using (var lab = new Lab(prefs))
        {
            Assert.StartsWith("privatemenu active=False", lab.Run("frames 1", "show privatemenu"));
        }
        File.Delete(prefs);
    }

    [Fact]
    public void AgreementTextsOpenAndClose()
    {
        using (var lab = new Lab())
        {
            // sec opens secandser with the privacy text. back_diss empties topic and hides the
            // panel, and ser opens it with the terms text.
            lab.Run("frames 1", "click sec");
            Assert.StartsWith(Privacy, lab.Run("show topic"));
            Assert.StartsWith("secandser active=True", lab.Run("show secandser"));
            lab.Run("click back_diss");
            Assert.Equal("", lab.Run("show topic"));
            Assert.StartsWith("secandser active=False", lab.Run("show secandser"));
            lab.Run("click ser");
            Assert.StartsWith("在此特别提醒您（用户）", lab.Run("show topic"));
        }
    }

    static Lab MainMenu()
    {
        var lab = new Lab();
        lab.Run("load 1", "frames 1");
        return lab;
    }

    [Fact]
    public void GazeOnCampThenRedPointOpensTheLab()
    {
        using (var lab = MainMenu())
        {
            // After 170 frames on the camp target the menu is still open but bexer_camp is lit.
            // Twenty more frames close the menu, so selection fires between 170 and 190 frames.
            lab.Run("look 训练营碰撞", "frames 170");
            Assert.StartsWith("mainmenu active=True", lab.Run("show mainmenu"));
            Assert.Contains("material=mblight", lab.Run("show bexer_camp"));
            lab.Run("frames 20");
            Assert.StartsWith("mainmenu active=False", lab.Run("show mainmenu"));
            // Looking at 红点 resets the camp material at once. After 190 frames scene 3 loads with
            // type_interact 1.
            lab.Run("look 红点", "frames 1");
            Assert.Contains("material=mbordinary", lab.Run("show bexer_camp"));
            lab.Run("frames 190");
            Assert.Equal("3", lab.Run("scene"));
            Assert.Equal(1, control.type_interact);
        }
    }

    [Fact]
    public void GazeThatMovesAwayConfirmsNothing()
    {
        using (var lab = MainMenu())
        {
            // Each 150-frame look switches target, which keeps any target from confirming, so the
            // menu stays open and control.type stays 1.
            lab.Run("look 新手教程碰撞", "frames 150", "look 训练营碰撞", "frames 150", "look 新手教程碰撞", "frames 150");
            Assert.StartsWith("mainmenu active=True", lab.Run("show mainmenu"));
            Assert.Equal(1, control.type);
        }
    }

    [Fact]
    public void GamepadChoosesTutorialAndLevels()
    {
        using (var lab = MainMenu())
        {
            control.type_interact = 2;
            // In gamepad mode a target is chosen with JoystickButton0 and then confirmed on 手柄.
            // For the tutorial this loads scene 2.
            lab.Run("look 新手教程碰撞", "key JoystickButton0", "frames 1", "look 手柄", "key JoystickButton0", "frames 1");
            Assert.Equal("2", lab.Run("scene"));
        }
        using (var lab = MainMenu())
        {
            control.type_interact = 2;
            lab.Run("look 通关模式碰撞", "key JoystickButton0", "frames 1", "look 手柄", "key JoystickButton0", "frames 1");
            Assert.StartsWith("pass_page active=True", lab.Run("show pass_page"));
            // 第2关 leaves for scene 1. Back on the level page, 第1关 loads scene 3 and sets process1
            // 1 and customstart.
            lab.Run("look 第2关碰撞", "key JoystickButton0", "frames 1");
            Assert.Equal("1", lab.Run("scene"));
            lab.Run("look 返回碰撞", "key JoystickButton0", "frames 1");
            Assert.StartsWith("mainmenu active=True", lab.Run("show mainmenu"));
            lab.Run("look 第1关碰撞", "key JoystickButton0", "frames 1");
            Assert.Equal("3", lab.Run("scene"));
            Assert.Equal(1, control.process1);
            Assert.True(control.customstart);
        }
    }

    [Fact]
    public void NextPassOpensLevelSelectAndQuitEnds()
    {
        using (var lab = new Lab())
        {
            // nextpass opens the level page on load and is cleared once used.
            control.nextpass = true;
            lab.Run("load 1", "frames 1");
            Assert.StartsWith("pass_page active=True", lab.Run("show pass_page"));
            Assert.False(control.nextpass);
        }
        using (var lab = MainMenu())
        {
            // A 300-frame look at the exit target sets Engine.quit.
            lab.Run("look 退出碰撞", "frames 300");
            Assert.True(UnityEngine.Engine.quit);
        }
    }

    [Fact]
    public void ButtonMenusMoveBetweenScenes()
    {
        using (var lab = new Lab())
        {
            // Each click names a button handler: the debug button logs "aaa", and the rest move
            // between scenes 0, 1 and 2 or quit.
            lab.Run("click OnDebugClick");
            Assert.Contains("aaa", lab.Output);
            lab.Run("click LoginToMenu");
            Assert.Equal("1", lab.Run("scene"));
            lab.Run("click Menutologin.CourseIntroduction");
            Assert.Equal("0", lab.Run("scene"));
            lab.Run("load 1", "click Mainmenu.CourseIntroduction");
            Assert.Equal("2", lab.Run("scene"));
            lab.Run("click SciMenu");
            Assert.Equal("1", lab.Run("scene"));
            lab.Run("click Quit");
            Assert.True(UnityEngine.Engine.quit);
        }
    }
}
