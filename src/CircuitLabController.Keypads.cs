/*
 * Turns button-press flags into two numeric keypads, one for a resistance value and one for a
 * capacitance value, and also handles camera zoom and movement plus the click timing that drives
 * them. The flag banji works as the click signal: touchtime sets it from a joystick button or a
 * gaze timer, and UpdateKeypadInput reads it together with each button's pressed flag. Many
 * handlers clear banji once they act, so later handlers in the same call do not react to the same
 * click. A confirmed entry is stored in rvalue or cvalue and sets RedrawCh1 and RedrawCh2. movexyz
 * switches between joystick zoom and on-screen arrow movement based on control.type_interact.
 */
using UnityEngine.UI;
using UnityEngine;
using LitJson;

public partial class CircuitLabController : MonoBehaviour {

    /// <summary>
    /// Runs the mode switch first, then the resistance keypad, then the capacitance keypad, all
    /// from the same banji click and the pressed flags.
    /// </summary>
    void UpdateKeypadInput() {
        // Selecting resistor mode shows the resistance probe, moves the capacitance probe out of
        // view and clears all capacitance entry state, so any unfinished capacitance entry is
        // dropped.
        if (ResistorModeSelected == true && banji == true) {
            ResistanceProbe.transform.localPosition = new UnityEngine.Vector3(-0.5303012f, 1.115422f, 0.5162954f);
            ResistanceInputEnabled = true;
            CapacitanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, 100);
            CapacitanceDisplay.GetComponent<Text>().text = "";
            CapacitanceInputEnabled = false;
            // Clearing banji here stops the same click from also being read as a keypad button
            // further down in this call.
            banji = false; CapacitanceAccumulated = 0; tcp = false; CapacitanceDivisor = 1; CapacitanceUnit = 0; i_rzero = 0; i_czero = 0; 
        }
        // This mirrors the resistor switch above: the resistor probe is moved out of view and its
        // value, point flag, scale and unit are reset.
        if (tdianrong == true && banji == true) {
            CapacitanceProbe.transform.localPosition = new UnityEngine.Vector3(-0.6046969f, 1.115422f, 0.5163271f);
            ResistanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, -100);
            ResistanceDisplay.GetComponent<Text>().text = "";
            ResistanceAccumulated = 0; ResistancePointActive = false; RdScale = 1; ResistanceUnit = 0; CapacitanceInputEnabled = true; ResistanceInputEnabled = false; banji = false; i_rzero = 0; i_czero = 0; 
        }
        // 链接到点阻控制台
        if (ResistanceInputEnabled == false) {
            // Blanking the text on every call while input is off also clears a display that an
            // exit or confirm branch left unchanged.
            ResistanceDisplay.GetComponent<Text>().text = "";
        }
        if (ResistanceInputEnabled == true) {
            // The digit checks do not clear banji, and a later matching check overwrites an
            // earlier one, so only one digit is used per call.
            if (banji == true && ResistanceDigit0Pressed == true) {
                ResistanceDigitValue = 0;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit1Pressed == true) {
                ResistanceDigitValue = 1;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit2Pressed == true) {
                ResistanceDigitValue = 2;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit3Pressed == true) {
                ResistanceDigitValue = 3;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit4Pressed == true) {
                ResistanceDigitValue = 4;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit5Pressed == true) {
                ResistanceDigitValue = 5;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit6Pressed == true) {
                ResistanceDigitValue = 6;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit7Pressed == true) {
                ResistanceDigitValue = 7;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit8Pressed == true) {
                ResistanceDigitValue = 8;
                ResistanceDigitEntered = true;
            }
            if (banji == true && ResistanceDigit9Pressed == true) {
                ResistanceDigitValue = 9;
                ResistanceDigitEntered = true;
            }
            // Before a point is entered each digit shifts the value left: entering 1 and then 2
            // gives 1*10+1... giving 12.
            if (ResistanceDigitEntered == true && ResistancePointActive == false) {
                ResistanceAccumulated = ResistanceAccumulated * 10 + ResistanceDigitValue;
                ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated + "";
            }
            // After a point each digit is divided by a growing RdScale, so for 12 followed by
            // point and 5, RdScale becomes 10 and 5/10 is added to 12.
            if (ResistanceDigitEntered == true && ResistancePointActive == true) {
                RdScale = RdScale * 10;
                // i_rzero counts fractional digits and picks a format with that many decimals;
                // after the fourth fractional digit no format matches, so the text stays as it was
                // while the value still changes.
                ResistanceAccumulated = ResistanceAccumulated + ResistanceDigitValue / RdScale;
                //数字变化格式
                if (i_rzero == 1)
                {

                    ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated.ToString("0.0");
                }
                if (i_rzero == 2)
                {
                    ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated.ToString("0.00");
                }
                if (i_rzero == 3)
                {
                    ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated.ToString("0.000");
                }
                if (i_rzero == 4)
                {
                    ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated.ToString("0.0000");
                }
                i_rzero= i_rzero+1;
            }

            // A unit that was already chosen is dropped when another digit or a point follows, so
            // the unit button must be pressed again before confirm can succeed.
            if (ResistanceUnit == 1 || ResistanceUnit == 2) {
                if (ResistanceDigitEntered == true || (banji == true && tjrpoint == true)) {
                    ResistanceUnit = 0;
                }
            }
            // Cleared after use so a digit is only added in the call that read the press.
            ResistanceDigitEntered = false;
            //判断用户输入的数字是KΩ还是Ω
            if (banji == true && ResistanceKiloOhmPressed == true) {
                ResistanceUnit = 2;
                ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated + "kΩ";
                banji = false;
            }
            if (banji == true && ResistanceOhmPressed == true) {
                ResistanceUnit = 1;
                ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated+ "Ω";
                banji = false;
            }
            //用户输入的数是整数还是浮点数
            if (banji == true && tjrpoint == true) {
                ResistancePointActive = true;
                banji = false;
                ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated + ".";
                // Setting i_rzero to 1 makes the first fractional digit use the one-decimal
                // format.
                i_rzero = 1;
            }
            //用户输入错误选择取消按钮
            if (banji == true && ResistanceCancelPressed == true) {
                // Cancel clears the value, point, scale and unit but keeps input enabled, so
                // typing can start again at once.
                ResistanceAccumulated = 0;
                ResistancePointActive = false;
                RdScale = 1;
                ResistanceDigitValue = 0;
                banji = false;
                ResistanceDisplay.GetComponent<Text>().text = ResistanceAccumulated + "";
                ResistanceUnit = 0;
                i_rzero = 0;
            }
            //用户选择退出放大镜界面,将上述所有操作归零
            if (ResistanceExitPressed == true && banji == true) {
                // Exit does not blank the text here; the disabled-input check at the top of the
                // resistance part does that on the next call.
                ResistanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, -100);
                ResistanceAccumulated = 0;
                ResistancePointActive = false;
                RdScale = 1;
                ResistanceInputEnabled = false;
                ResistanceUnit = 0;
                banji = false;
            }
            //用户选择确认按钮
            if (banji == true && tjrqueren == true) {
                // Confirm only stores a value when a unit is set; 4.7 entered with kΩ becomes
                // rvalue 4700, and with Ω stays 4.7.
                if (ResistanceUnit == 1) {
                    rvalue = ResistanceAccumulated;
                    Debug.Log(rvalue);
                    ResistancePointActive = false;
                    RdScale = 1;
                    ResistanceAccumulated = 0;
                    ResistanceUnit = 0;
                    ResistanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, -100);
                    ResistanceDisplay.GetComponent<Text>().text = "";
                    ResistanceInputEnabled = false;
                    banji = false;
                    // Both redraw flags are set so that code reading rvalue can react to the new
                    // value.
                    RedrawCh2 = true;
                    RedrawCh1 = true;
                }
                else if (ResistanceUnit == 2)
                {
                    rvalue = ResistanceAccumulated*1000;
                    ResistancePointActive = false;
                    RdScale = 1;
                    ResistanceAccumulated = 0;
                    ResistanceUnit = 0;
                    ResistanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, -100);
                    ResistanceInputEnabled = false;
                    banji = false;
                    ResistanceDisplay.GetComponent<Text>().text = "";
                    RedrawCh2 = true;
                    RedrawCh1 = true;
                }
                else {
                    // With no unit, banji is not cleared and the entry and display stay as they
                    // were, so the user can pick a unit and confirm again.
                    ResistanceInputEnabled = true;
                }
            }
        }
        // Same blanking as for resistance, which also clears the text left by the µF confirm
        // branch, since that branch does not blank it.
        if (CapacitanceInputEnabled == false) {
            CapacitanceDisplay.GetComponent<Text>().text = "";
        }
        if (CapacitanceInputEnabled == true) {
            // As with resistance, digit checks leave banji set and a later matching check wins.
            if (banji == true && CapacitanceDigit0Pressed == true) {
                CapacitanceDigitValue = 0;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit1Pressed == true) {
                CapacitanceDigitValue = 1;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit2Pressed == true) {
                CapacitanceDigitValue = 2;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit3Pressed == true) {
                CapacitanceDigitValue = 3;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit4Pressed == true) {
                CapacitanceDigitValue = 4;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit5Pressed == true) {
                CapacitanceDigitValue = 5;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit6Pressed == true) {
                CapacitanceDigitValue = 6;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit7Pressed == true) {
                CapacitanceDigitValue = 7;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit8Pressed == true) {
                CapacitanceDigitValue = 8;
                CapacitanceDigitEntered = true;
            }
            if (banji == true && CapacitanceDigit9Pressed == true) {
                CapacitanceDigitValue = 9;
                CapacitanceDigitEntered = true;
            }
            // tcp plays the same role as ResistancePointActive: false means digits build the
            // integer part.
            if (CapacitanceDigitEntered == true && tcp == false) {
                CapacitanceAccumulated = CapacitanceAccumulated * 10 + CapacitanceDigitValue;
                CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated + "";
            }
            if (CapacitanceDigitEntered == true && tcp == true) {
                // Fractional digits are divided by CapacitanceDivisor, which grows by ten per
                // digit, and i_czero picks the matching display format up to four decimals.
                CapacitanceDivisor = CapacitanceDivisor * 10;
                CapacitanceAccumulated = CapacitanceAccumulated + CapacitanceDigitValue / CapacitanceDivisor;
                if (i_czero == 1)
                {
                    CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated.ToString("0.0");
                }
                if (i_czero == 2)
                {
                    CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated.ToString("0.00");
                }
                if (i_czero == 3)
                {
                    CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated.ToString("0.000");
                }
                if (i_czero == 4)
                {
                    CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated.ToString("0.0000");
                }
                i_czero = i_czero + 1;
            }
            //用户输入的数字是nF还是uF
            if (banji == true && CapacitanceNanoFaradPressed == true) {
                // CapacitanceUnit 1 is nF and 2 is uF; confirm picks its divisor from this code.
                CapacitanceUnit = 1;
                CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated + "nF";
                banji = false;
            }
            if (banji == true && CapacitanceMicroFaradPressed == true) {
                CapacitanceUnit = 2;
                CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated + "uF";
                banji = false;
            }
            // This check runs after the unit buttons, so a unit pressed in this call has already
            // cleared banji and is not undone by the point part of the test.
            if (CapacitanceUnit == 1 || CapacitanceUnit == 2) {
                if (CapacitanceDigitEntered == true || (banji == true && CapacitancePointPressed == true)) {
                    CapacitanceUnit = 0;
                }
            }
            CapacitanceDigitEntered = false;
            //识别用户按下的“.”
            if (banji == true && CapacitancePointPressed == true) {
                tcp = true;
                banji = false;
                CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated + ".";
                i_czero = 1;
            }
            //用户选择确认按钮
            if (banji == true && tjcqueren == true) {
                // The nF branch divides by 10000, so 47 gives cvalue 0.0047; the uF branch divides
                // by 10, so 47 gives 4.7.
                if (CapacitanceUnit == 1) {
                    cvalue = CapacitanceAccumulated / 10000;
                    CapacitanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, -100);
                    // Neither confirm branch clears banji, so a cancel or exit check further down
                    // can still see the same click, though input is already off by then.
                    CapacitanceInputEnabled = false;
                    print(cvalue);
                    tcp = false;
                    CapacitanceDivisor = 1;
                    CapacitanceAccumulated = 0;
                    CapacitanceUnit = 0;
                    CapacitanceDisplay.GetComponent<Text>().text = "";
                    RedrawCh2 = true;
                    RedrawCh1 = true;
                }
                else if (CapacitanceUnit == 2) {
                    cvalue = CapacitanceAccumulated / 10;
                    CapacitanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, -100);
                    CapacitanceInputEnabled = false;
                    print(cvalue);
                    tcp = false;
                    CapacitanceDivisor = 1;
                    CapacitanceAccumulated = 0;
                    CapacitanceUnit = 0;
                    RedrawCh2 = true;
                    RedrawCh1 = true;
                }
                else {
                    // Without a unit nothing is stored and input stays on.
                    CapacitanceInputEnabled = true;
                }
            }
            //录入出错选择取消按钮
            if (banji == true && CapacitanceCancelPressed == true) {
                // Cancel resets value, point, divisor, unit and decimal count, and leaves input
                // enabled.
                CapacitanceAccumulated = 0;
                tcp = false;
                CapacitanceDivisor = 1;
                CapacitanceUnit = 0;
                CapacitanceDisplay.GetComponent<Text>().text = CapacitanceAccumulated + "";
                banji = false;
                i_czero = 0;
            }
            //退出园盘
            if (tjctuichu == true && banji == true) {
                // Exit hides the probe and turns input off without clearing banji; the display is
                // blanked on the next call.
                CapacitanceProbe.transform.localPosition = new UnityEngine.Vector3(-100, 100, -100);
                CapacitanceAccumulated = 0;
                tcp = false;
                CapacitanceDivisor = 1;
                CapacitanceInputEnabled = false;
                CapacitanceUnit = 0;
            }
        }
    }
    /// <summary>
    /// In joystick mode (type_interact 2) the vertical axis zooms both cameras and, once fully
    /// zoomed out, the axes move the rig; in any other mode on-screen arrow buttons move it by a
    /// fixed step.
    /// </summary>
    void movexyz() {
        if (control.type_interact == 2) {
            redpointmovebutton.SetActive(false);
            // Axis values are copied into moveforwardbehind and moveleftright, and are zero when
            // both axes rest.
            if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0) {
                moveforwardbehind = Input.GetAxis("Vertical");
                moveleftright = Input.GetAxis("Horizontal");
            }
            else {
                moveforwardbehind = 0;
                moveleftright = 0;
            }
            // Zoom is only allowed while the field of view is at most 55.4 and the position is
            // inside a z limit whose side depends on cd_type being 3.
            if ((transform.localPosition.z <= 1.11797 && camera1.fieldOfView <= 55.4f && cd_type != 3) || (transform.localPosition.z >= -1.23f && camera1.fieldOfView <= 55.4f && cd_type == 3)) {
                // Pushing forward narrows the view: above 0.5 by 0.5 per call, between 0.1 and 0.5
                // by 0.25, and values within ±0.1 change nothing; pulling back widens it the same
                // way.
                if (moveforwardbehind > 0.5f) {
                    Debug.Log("gxhs");
                    camera1.fieldOfView = camera1.fieldOfView - 0.5f;
                    camera2.fieldOfView = camera2.fieldOfView - 0.5f;
                }
                if (moveforwardbehind <= 0.5f && moveforwardbehind > 0.1f) {
                    camera1.fieldOfView = camera1.fieldOfView - 0.25f;
                    camera2.fieldOfView = camera2.fieldOfView - 0.25f;
                }
                if (moveforwardbehind < -0.5f) {
                    camera1.fieldOfView = camera1.fieldOfView + 0.5f;
                    camera2.fieldOfView = camera2.fieldOfView + 0.5f;
                }
                if (moveforwardbehind >= -0.5f && moveforwardbehind < -0.1f) {
                    camera1.fieldOfView = camera1.fieldOfView + 0.25f;
                    camera2.fieldOfView = camera2.fieldOfView + 0.25f;
                }
            }
            // 55.4 is the widest allowed view; the view is clamped to it, and only at this width
            // do the axes translate the rig instead of zooming.
            if (camera1.fieldOfView >= 55.4f) {
                camera1.fieldOfView = 55.4f;
                camera2.fieldOfView = 55.4f;
                if (Input.GetAxis("Vertical") != 0) {
                    // Movement is scaled by Time.deltaTime, so full axis input moves about 0.4
                    // units per second.
                    transform.Translate(Vector3.forward * Time.deltaTime * Input.GetAxis("Vertical") * 0.4f);
                }
                if (Input.GetAxis("Horizontal") != 0) {
                    transform.Translate(Vector3.right * Time.deltaTime * Input.GetAxis("Horizontal") * 0.4f);
                }
            }
        }
        else {
            // Outside joystick mode the move and voice buttons follow the rig at fixed offsets,
            // mirrored in x and z when cd_type is 3.
            redpointmovebutton.SetActive(true);
            if (cd_type != 3) {
                movebutton.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x + 0.18f, transform.localPosition.y - 0.84f, transform.localPosition.z - 1.2f);
                voice_stop.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x + 0.26f, transform.localPosition.y - 0.84f, transform.localPosition.z - 1.2f);
            }
            else {
                movebutton.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.18f, transform.localPosition.y - 0.84f, transform.localPosition.z + 0.8f);
                voice_stop.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.26f, transform.localPosition.y - 0.84f, transform.localPosition.z + 0.8f);
            }
            // Each tmove click flips ttmove, so one click shows the arrows and the next hides
            // them.
            if (banji == true && tmove == true) {
                if (ttmove == true) {
                    ttmove = false;
                }
                else {
                    ttmove = true;
                }
            }
            // While ttmove is on the four arrows are shown and placed in a grid next to the rig.
            if (ttmove == true) {
                ForwardArrow.SetActive(true);
                BackArrow.SetActive(true);
                LeftArrow.SetActive(true);
                RightArrow.SetActive(true);
                if (cd_type != 3) {
                    shiboqibestplace.SetActive(true);
                    hanbestplace.SetActive(true);
                    LeftArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x + 0.02f, transform.localPosition.y - 0.8f, transform.localPosition.z - 1.2f);
                    ForwardArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x + 0.1f, transform.localPosition.y - 0.8f, transform.localPosition.z - 1.2f);
                    RightArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x + 0.02f, transform.localPosition.y - 0.88f, transform.localPosition.z - 1.2f);
                    BackArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x + 0.1f, transform.localPosition.y - 0.88f, transform.localPosition.z - 1.2f);
                    shiboqibestplace.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.06f, transform.localPosition.y - 0.88f, transform.localPosition.z - 1.2f);
                    hanbestplace.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.06f, transform.localPosition.y - 0.8f, transform.localPosition.z - 1.2f);
                    // step is applied once per call and is not scaled by Time.deltaTime, so the
                    // speed follows the frame rate.
                    float step = 0.0025f;
                    // These two buttons move the rig straight to fixed positions when clicked.
                    if (tshiboqibestplace == true && banji == true) {
                        transform.localPosition = new UnityEngine.Vector3(-0.767f, 0.672f, 1.132f);
                    }
                    if (thanbestplace == true && banji == true) {
                        transform.localPosition = new UnityEngine.Vector3(-0.158f, 0.672f, 1.132f);
                    }
                    // The held-key flags move the rig for as long as they stay true, without
                    // needing banji.
                    if (ForwardKeyHeld == true) {
                        transform.Translate(Vector3.forward * step);
                    }
                    if (LeftKeyHeld == true) {
                        transform.Translate(Vector3.left * step);
                    }
                    if (RightKeyHeld == true) {
                        transform.Translate(Vector3.right * step);
                    }
                    if (BackKeyHeld == true) {
                        transform.Translate(Vector3.forward * step * -1);
                    }
                }
                else {
                    // When cd_type is 3 the preset-position buttons are hidden and moved away, and
                    // every arrow moves the opposite way to the other layout.
                    shiboqibestplace.SetActive(false);
                    hanbestplace.SetActive(false);
                    BackArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.1f, transform.localPosition.y - 0.8f, transform.localPosition.z + 0.8f);
                    RightArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.02f, transform.localPosition.y - 0.8f, transform.localPosition.z + 0.8f);
                    ForwardArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.1f, transform.localPosition.y - 0.88f, transform.localPosition.z + 0.8f);
                    LeftArrow.transform.localPosition = new UnityEngine.Vector3(transform.localPosition.x - 0.02f, transform.localPosition.y - 0.88f, transform.localPosition.z + 0.8f);
                    shiboqibestplace.transform.localPosition = new UnityEngine.Vector3(-100f, -100f, -100f);
                    hanbestplace.transform.localPosition = new UnityEngine.Vector3(-100f, -100f, -100f);
                    float step = 0.0025f;
                    if (ForwardKeyHeld == true) {
                        transform.Translate(Vector3.forward * -1 * step);
                    }
                    if (LeftKeyHeld == true) {
                        transform.Translate(Vector3.left * -1 * step);
                    }
                    if (RightKeyHeld == true) {
                        transform.Translate(Vector3.right * -1 * step);
                    }
                    if (BackKeyHeld == true) {
                        transform.Translate(Vector3.forward * step);
                    }
                }
            }
            else {
                // Hiding the arrows does not reset the held-key flags; with ttmove off they are
                // not read.
                ForwardArrow.SetActive(false);
                BackArrow.SetActive(false);
                LeftArrow.SetActive(false);
                RightArrow.SetActive(false);
                shiboqibestplace.SetActive(false);
                hanbestplace.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Makes the click signal banji together with grip, but only while touchthing is true.
    /// </summary>
    void touchtime() {
        if (touchthing == true) {
            if (control.type_interact == 2) {
                // In joystick mode banji is true only in the call where button 0 went down and
                // false in every other call, so a click lasts one call.
                if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
                    banji = true;
                    grip = true;
                }
                else {
                    banji = false;
                    grip = false;
                }
            }
            else {
                // In other modes a click comes from dwelling: timer_choose counts down while
                // voice_moving is false, and when it drops below zero banji fires and the timer
                // restarts at 1.9 seconds.
                if (control.voice_moving == false) {
                    // This branch never sets banji back to false, so a click stays set until some
                    // handler clears it.
                    if (timer_choose < 0f) {
                        banji = true;
                        grip = true;
                        timer_choose = 1.9f;
                    }
                    else {
                        timer_choose -= Time.deltaTime;
                    }
                }
            }
        }
    }
    /// <summary>
    /// While timer_nexttocount is on, counts timer_choose down and raises time_next for one call
    /// when it passes zero.
    /// </summary>
    void timedelay() {
        if (timer_nexttocount == true) {
            // timer_choose is the same countdown used by touchtime, so both methods change it when
            // both are active.
            timer_choose -= Time.deltaTime;
            if (timer_choose < 0f) {
                timer_nexttocount = false;
                // Counting stops here and the timer is set to 10, so time_next stays false until
                // timer_nexttocount is turned on again.
                timer_choose = 10;
                time_next = true;
            }
            else {
                time_next = false;
            }
        }
    }
}
