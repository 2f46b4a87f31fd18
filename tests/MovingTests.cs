/*
 * Drives the lab scene, index 3, with keys, axes, gyro and gaze and checks the transforms,
 * constraints and camera values the movement scripts leave. Each test builds its own Lab, loads
 * scene 3 and waits a frame before any input. Results are read either from the text of show
 * commands or from components fetched with Script. Some checks rest on static state, such as
 * control.type_interact and CircuitLabController.menuinput, which the tests set or read directly.
 */
using UnityEngine;
using Xunit;

public class MovingTests
{
    [Fact]
    public void PlayermoveWalksTurnsWithRightButtonFreezesAndResets()
    {
        using (var lab = new Lab())
        {
            lab.Run("load 3", "frames 1");
            var body = lab.Script<playermove>().GetComponent<Rigidbody>();
            // The body is fully frozen until a movement key is held. W switches it to
            // FreezeRotation, so it moves without tipping.
            Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
            lab.Run("hold W", "frames 60");
            Assert.Equal(RigidbodyConstraints.FreezeRotation, body.constraints);
            // The 30-frame A and S legs take back half of the 60-frame W and D legs, which leaves
            // x and z equal at 0.20.
            lab.Run("release W", "hold D", "frames 60", "release D", "hold A", "frames 30", "release A", "hold S", "frames 30", "release S");
            // Mouse X alone leaves the rotation at zero.
            Assert.Contains("position=(0.20, 0.00, 0.20) rotation=(0.00, 0.00, 0.00)", lab.Run("axis Mouse X 1", "frames 60", "show playermove"));
            // With Mouse1 held, 60 frames of Mouse X 1 turn the yaw to 50 degrees.
            Assert.Contains("rotation=(0.00, 50.00, 0.00)", lab.Run("hold Mouse1", "frames 60", "show playermove"));
            // Mouse Y 1 pitches the body. 310 is -50 shown in the 0..360 Euler range.
            Assert.Contains("rotation=(310.00, 50.00, 0.00)", lab.Run("axis Mouse X 0", "axis Mouse Y 1", "frames 60", "show playermove"));
            // Each reset button puts the body at a fixed pose, whatever its pose was before.
            Assert.Contains("position=(-0.70, 1.10, 1.20) rotation=(0.00, 180.00, 0.00)", lab.Run("click ResetToFirstSpawn", "show playermove"));
            Assert.Contains("position=(-0.59, 1.10, -1.43) rotation=(0.00, 0.00, 359.50)", lab.Run("click ResetToSecondSpawn", "show playermove"));
        }
    }

    [Fact]
    public void ViewKeyboardMoverAndCameramoveMoveTheirObjects()
    {
        using (var lab = new Lab())
        {
            // JoystickButton3 leaves menuinput false, and after that the axes move person.
            lab.Run("load 3", "frames 1", "key JoystickButton3", "frames 1");
            Assert.False(CircuitLabController.menuinput);
            Assert.Contains("position=(-0.67, 0.70, 1.90)", lab.Run("axis Vertical 1", "frames 60", "axis Vertical 0", "show person"));
            // Thirty frames of Horizontal -1 move x by -0.20, from -0.67 to -0.87.
            Assert.Contains("position=(-0.87, 0.70, 1.90)", lab.Run("axis Horizontal -1", "frames 30", "axis Horizontal 0", "show person"));

            Assert.Contains("position=(0.00, 0.00, 0.50)", lab.Run("show KeyboardMover"));
            // JoystickButton2 raises KeyboardMover by 0.5 in y. Buttons 1 and 0 together then take
            // 0.5 off both y and z.
            Assert.Contains("position=(0.00, 0.50, 0.50)", lab.Run("key JoystickButton2", "frames 1", "show KeyboardMover"));
            Assert.Contains("position=(0.00, 0.00, 0.00)", lab.Run("key JoystickButton1", "frames 1", "key JoystickButton0", "frames 1", "show KeyboardMover"));

            // cameramove follows camera1, which the head tracking turns.
            Assert.Contains("position=(0.00, 0.00, 0.00) rotation=(60.00, 315.00, 0.00)", lab.Run("gyro 30 45 0", "load 3", "frames 2", "show camera"));
        }
    }

    [Fact]
    public void ScrollWheelZoomsTheMainCameraWithinItsBounds()
    {
        using (var lab = new Lab())
        {
            // Forty frames of scroll up reach fieldOfView 1.4 and orthographicSize 0.5. The
            // precision argument 3 allows for float error from repeated steps.
            lab.Run("load 3", "axis Mouse ScrollWheel 1", "frames 40");
            // Assert.Same shows the zoom acts on Camera.main, which is camera1 in this scene.
            Assert.Same(lab.Script<CircuitLabController>().camera1, Camera.main);
            Assert.Equal(1.4f, Camera.main.fieldOfView, 3);
            Assert.Equal(0.5f, Camera.main.orthographicSize);
            lab.Run("axis Mouse ScrollWheel -1", "frames 60");
            // Sixty frames of scroll down take orthographicSize from 0.5 to 20.5.
            Assert.Equal(20.5f, Camera.main.orthographicSize);
            // testspeech holds camera1 at 55.4 whenever it is wider, so one scroll step shows.
            Assert.Equal(57.4f, Camera.main.fieldOfView, 3);
        }
    }

    [Fact]
    public void GyroscopeTurnsBodyAndCamerasOrShowsItsFailure()
    {
        using (var lab = new Lab())
        {
            // Without a gyro command the scene reports 启动失败. The gyro is set before the reload so
            // the new scene finds it.
            Assert.Equal("启动失败", lab.Run("load 3", "frames 1", "gui"));
            lab.Run("gyro 30 45 0", "load 3", "frames 1");
            Assert.Equal("", lab.Run("gui"));
            // The body takes only the yaw, 315, while both cameras take pitch 60 with the same
            // yaw.
            Assert.Contains("rotation=(0.00, 315.00, 0.00)", lab.Run("show person"));
            Assert.Contains("rotation=(60.00, 315.00, 0.00)", lab.Run("show camera1"));
            Assert.Contains("rotation=(60.00, 315.00, 0.00)", lab.Run("show camera2"));
        }
    }

    [Fact]
    public void GazeArrowsAndBestPlacesMoveTheBody()
    {
        using (var lab = new Lab())
        {
            lab.Run("load 3", "frames 1", "key JoystickButton3", "frames 1");
            // A 95-frame gaze on 移动键 brings up ForwardArrow.
            Assert.Contains("active=True", lab.Run("look 移动键", "frames 95", "show ForwardArrow"));
            Assert.Contains("position=(-0.67, 0.70, 1.60)", lab.Run("look za", "frames 40", "show person"));
            // Each 40-frame gaze on an arrow moves person 0.1 along one axis: zd lowers z from
            // 1.60 to 1.50, xa lowers x by 0.1 and xd restores it.
            Assert.Contains("position=(-0.67, 0.70, 1.50)", lab.Run("look zd", "frames 40", "show person"));
            Assert.Contains("position=(-0.77, 0.70, 1.50)", lab.Run("look xa", "frames 40", "show person"));
            Assert.Contains("position=(-0.67, 0.70, 1.50)", lab.Run("look xd", "frames 40", "show person"));
            // The best-place targets move person to set points after 120 frames. The two points
            // share y 0.67 and z 1.13 and differ only in x.
            Assert.Contains("position=(-0.77, 0.67, 1.13)", lab.Run("look shiboqibestplace", "frames 120", "show person"));
            Assert.Contains("position=(-0.16, 0.67, 1.13)", lab.Run("look hanbestplace", "frames 120", "show person"));
        }
    }

    [Fact]
    public void GamepadAxesZoomInsideTheBoundAndWalkOnceZoomedOut()
    {
        using (var lab = new Lab())
        {
            // type_interact is static and is set before the load, so the scene starts in gamepad
            // mode. There redpointmovebutton stays hidden.
            control.type_interact = 2;
            lab.Run("load 3", "frames 1", "key JoystickButton3", "frames 1");
            var lab3 = lab.Script<CircuitLabController>();
            Assert.Contains("active=False", lab.Run("show redpointmovebutton"));
            // view walks person too, so each axis frame moves it twice while zoomed out.
            Assert.Contains("position=(-0.67, 0.70, 0.70)", lab.Run("axis Vertical -1", "frames 60", "show person"));
            lab.Run("axis Vertical 1", "frames 10");
            // Ten frames of Vertical 1 zoom both cameras to 50.4.
            Assert.Equal(50.4f, lab3.camera1.fieldOfView, 3);
            Assert.Equal(50.4f, lab3.camera2.fieldOfView, 3);
            // Four frames at -0.3 widen camera1 by 1.0, so a partial axis still zooms.
            lab.Run("axis Vertical -0.3", "frames 4");
            Assert.Equal(51.4f, lab3.camera1.fieldOfView, 3);
        }
    }
}
