/*
 * Runs the front panel of a simulated waveform generator: one method reads key flags and updates
 * shared fields, screen materials and text labels for power, four waveform buttons, the frequency,
 * amplitude, offset and duty cycle fields, a numeric keypad and an output switch. banji works as a
 * press flag that most handlers clear after acting, so the fixed order of the blocks decides which
 * handler gets a press. Keypad digits build a number in hjpz, and a later field key commits it,
 * clamps it and rescales it to a unit index. RedrawCh1 and RedrawCh2 are raised on most changes.
 */
using UnityEngine;
public partial class CircuitLabController : MonoBehaviour
{
    /// <summary>
    /// hanfunction keeps no local state between calls; everything it uses lives in fields. A call
    /// first handles the power key, and only if OutputEnabled is then true does it go on to
    /// waveform selection, field focus, keypad digits, minus and point, commit, cancel and the
    /// output switch, in that order. A block that does not clear banji lets a later block in the
    /// same call see the same press, and several steps below depend on that.
    /// </summary>
    void hanfunction()
    {
        // Both power branches need banji and thkaiguan and both clear banji, and the else-if keeps
        // them from running in the same call, so one press moves the power state one step.
        // OutputEnabled is what the section further down checks before it handles any other key.
        if (banji && thkaiguan && !OutputEnabled)
        {
            // hmzxpl is the screen the code uses for the sine wave with the frequency field
            // focused; it is set first and replaced just below when cd_type is 2.
            hscreen.GetComponent<Renderer>().material = hmzxpl;
            OutputEnabled = true;
            // sscreen_type is set to 0 here and again when the output switch turns off; this
            // method gives it no other value.
            sscreen_type = 0;
            Debug.Log("开机");
            // RedrawCh1 and RedrawCh2 are raised on nearly every state change in this
            // method. They are set here too so the first frame after power-on is treated as
            // changed.
            RedrawCh1 = true;
            RedrawCh2 = true;
            // With cd_type 2 the square wave is forced before the check below, so hboxing is no
            // longer 1 and the sine branch is skipped. Square is also the only waveform whose
            // selection block further down does not require cd_type 1.
            if (cd_type == 2)
            {
                hboxing = 2;
                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                // ofesst is indexed by OffsetUnitIndex, which a commit leaves at 0 or 1 and
                // power-off sets to 1.
                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                hsquare.GetComponent<Renderer>().material = faliang;
                hscreen.GetComponent<Renderer>().material = hmfbpl;
            }
            // After a power-off hboxing is 1, so this branch is the usual power-on path. If
            // hboxing held 3 or 4 at this point, neither branch would write the three labels or
            // light a waveform button until a later key does.
            if (hboxing == 1)
            {
                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                hscreen.GetComponent<Renderer>().material = hmzxpl;
                // Logs the frequency value each time the unit powers on with the sine wave
                // selected.
                Debug.Log(FreqFactor);
                hsine.GetComponent<Renderer>().material = faliang;
            }
            // banji is cleared last so that the OutputEnabled section, which now runs in this same
            // call, finds no pending press. Only its parts that do not need banji act this time:
            // the cd_type change check, the waveform button highlight and the output lamp.
            banji = false;

        }
        else if (banji && thkaiguan && OutputEnabled)
        {
            // Power-off: the screen changes to anjian and every displayed value and state field
            // goes back to its start value, so the next power-on shows the defaults rather than
            // the last settings.
            hscreen.GetComponent<Renderer>().material = anjian;
            Debug.Log("关机");
              RedrawCh1 = true; RedrawCh2 = true;
            // With OutputEnabled cleared here, the whole section below is skipped in this call and
            // in every call until power is switched on again, so no other key handled by this
            // method has any effect while the unit is off.
            OutputEnabled = false;
            if (OutputEnabled == false)
            { thboxingshuchu = false;
                honoff.GetComponent<Renderer>().material = hmboxing;
            }
            // All four value labels, including the duty cycle label han_canshu3, are blanked while
            // the unit is off.
            han_canshu.GetComponent<UnityEngine.UI.Text>().text = "";
            han_canshu1.GetComponent<UnityEngine.UI.Text>().text = "";
            han_canshu2.GetComponent<UnityEngine.UI.Text>().text = "";
            han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
            banji = false;
            // All four waveform buttons go back to hmboxing. Power-off is the only place in this
            // method that does this; the selection code below only lights the chosen button with
            // faliang.
            hsine.GetComponent<Renderer>().material = hmboxing;
            hsquare.GetComponent<Renderer>().material = hmboxing;
            hramp.GetComponent<Renderer>().material = hmboxing;
            hpluse.GetComponent<Renderer>().material = hmboxing;
            // Amplitude, Amplitude2, AngularFreq, xoffest, yoffest and yoffest1 are not read
            // anywhere in this method; it only resets them here to 1 or 0.
            Amplitude = 1;
            Amplitude2 = 1;
            AngularFreq = 1;
            xoffest = 0;
            yoffest = 0;
            yoffest1 = 0;
            // Every time, voltage and channel readout label shows "***" while the unit is off;
            // this method writes no other text to these labels.
            StdTimeUnit1.GetComponent<UnityEngine.UI.Text>().text = "***";
            StdTimeUnit2.GetComponent<UnityEngine.UI.Text>().text = "***";
            StdTimeUnit3.GetComponent<UnityEngine.UI.Text>().text = "***";
            StdVoltUnit1.GetComponent<UnityEngine.UI.Text>().text = "***";
            StdVoltUnit2.GetComponent<UnityEngine.UI.Text>().text = "***";
            StdVoltUnit31.GetComponent<UnityEngine.UI.Text>().text = "***";
            StdVoltUnit32.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel1FrequencyLabel.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel2FrequencyLabel.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel1FrequencyLabelAlt.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel2FrequencyLabelAlt.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel1VoltageLabel.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel2VoltageLabel.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel1VoltageLabelAlt.GetComponent<UnityEngine.UI.Text>().text = "***";
            Channel2VoltageLabelAlt.GetComponent<UnityEngine.UI.Text>().text = "***";
            // Start values: sine waveform (hboxing 1), frequency 1 with unit index 1, amplitude 1
            // with unit index 1, offset 0 with unit index 1 and duty cycle 50. Traced through the
            // power-on branch, the next power-on shows "1" plus FrequencyUnits[1], "1" plus
            // AmplitudeUnits[1] and "0" plus ofesst[1].
            hboxing = 1;
            FreqFactor = 1;
            FreqUnitIndex = 1;
            DcOffset = 0;
            OffsetUnitIndex = 1;
            AmplitudeValue = 1;
            AmplitudeUnitIndex = 1;
            // t_value is raised here and on each committed entry; rc_type is set to 1 here and
            // nowhere else in this method.
            t_value = true;
            rc_type = 1;
            DutyCycle = 50;
            // The focus goes back to frequency, the field the power-on screen shows, and a
            // pending keypad entry is dropped as the cancel key drops it.
            hfunction = 1;
            DecimalDivisor = 1;
            EntrySign = 1;
            thp = false;
            hjpz = 0;
            thjpsyz = false;
            han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
        }
        // Everything below needs the unit to be on. Within it, each key block checks banji, so a
        // block that clears banji stops later blocks from handling the same press.
        if (OutputEnabled == true)
        {
            // Reacts to cd_type changing from 1 to 2 without any key press, so it runs on the
            // first call after the change. Setting pre_cd_type to 2 keeps it from running again;
            // nothing in this method sets pre_cd_type back to 1. It forces the square wave and the
            // square frequency screen without changing hfunction, and it rewrites only the
            // frequency and duty cycle labels.
            if (pre_cd_type == 1 && cd_type == 2)
            {
                pre_cd_type = 2;
              RedrawCh1 = true; RedrawCh2 = true;
                hboxing = 2;
                RedrawCh1 = true;
                
                {
                    hsquare.GetComponent<Renderer>().material = faliang;
                    hscreen.GetComponent<Renderer>().material = hmfbpl; han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex]; han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                }
            }
            // Sine can be chosen only while cd_type is 1. The switch keeps the field that had
            // focus and picks the sine screen for frequency, amplitude or offset.
            if (thsine && banji && cd_type == 1)
            {
              RedrawCh1 = true; RedrawCh2 = true;
                hboxing = 1;
                RedrawCh1 = true;
                banji = false;
                switch (hfunction)
                {
                    // The default case catches hfunction 1 and any other value, including 4 left
                    // over from the pulse duty cycle field. It raises banji and thpinlv again and
                    // clears the other field and cancel flags, so the frequency focus block
                    // further down runs in this same call and clears banji. Example: pulse with
                    // duty cycle focused, then the sine key: hfunction 4 lands here, and the call
                    // ends with hfunction 1 on the hmzxpl screen.
                    default:  case 1: hscreen.GetComponent<Renderer>().material = hmzxpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
                        hfunction = 1;
                        thpinlv = true;
                        banji = true;
                        thxiangwei = false;
                        thvpp = false;
                        thoffest = false;
                        thquxiao = false; break;
                    // Amplitude and offset focus are kept as they are; banji stays cleared, so no
                    // later block handles this press.
                    case 2: hscreen.GetComponent<Renderer>().material = hmzxfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";  break;
                    case 3: hscreen.GetComponent<Renderer>().material = hmzxpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;

                }
            }
            // Unlike the other three waveforms, square has no cd_type condition, so it is the only
            // waveform that can be picked while cd_type is 2. Its switch follows the same pattern
            // as sine, using the hmfb screens.
            if (thsquare && banji)
            {
              RedrawCh1 = true; RedrawCh2 = true;
                hboxing = 2;
                RedrawCh1 = true;
                banji = false;
                switch (hfunction)
                {
                    // Same hand-off as for sine: banji and thpinlv are raised again so the
                    // frequency block below finishes the change in this call, and a leftover
                    // hfunction 4 becomes 1.
                    default:  case 1: hscreen.GetComponent<Renderer>().material = hmfbpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
                        hfunction = 1;
                        thpinlv = true;
                        banji = true;
                        thxiangwei = false;
                        thvpp = false;
                        thoffest = false;
                        thquxiao = false; break;
                    case 2: hscreen.GetComponent<Renderer>().material = hmfbfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 3: hscreen.GetComponent<Renderer>().material = hmfbpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;

                }
            }
            // Ramp follows the sine pattern with the hmsjb screens and also needs cd_type 1.
            if (thramp && banji && cd_type == 1)
            {
              RedrawCh1 = true; RedrawCh2 = true;
                hboxing = 3;
                RedrawCh1 = true;
                banji = false;
                switch (hfunction)
                {
                    default:  case 1: hscreen.GetComponent<Renderer>().material = hmsjbpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
                        hfunction = 1;
                        thpinlv = true;
                        banji = true;
                        thxiangwei = false;
                        thvpp = false;
                        thoffest = false;
                        thquxiao = false; break;
                    case 2: hscreen.GetComponent<Renderer>().material = hmsjbfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 3: hscreen.GetComponent<Renderer>().material = hmsjbpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;

                }
            }
            // The pulse block differs from the other three: it raises only RedrawCh1, its switch
            // has a case for hfunction 4 so a duty cycle focus survives a new pulse press, and it
            // has no default, so an hfunction outside 1 to 4 leaves the screen as it was. It does
            // not raise banji again, so no later block finishes the change.
            if (thpluse && banji && cd_type == 1)
            {
                RedrawCh1 = true;
                hboxing = 4;
                banji = false;
                switch (hfunction)
                {
                    case 1: hscreen.GetComponent<Renderer>().material = hmmcbpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 2: hscreen.GetComponent<Renderer>().material = hmmcbfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 3: hscreen.GetComponent<Renderer>().material = hmmcbpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    // With duty cycle focused the frequency label is blanked and han_canshu3 shows
                    // the duty cycle followed by "%", so a value of 50 gives "50%".
                    case 4: hscreen.GetComponent<Renderer>().material = hmmcbzkb;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = DutyCycle + "%";
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;

                }
            }
            // Runs on every call while powered, so the button of the current waveform is lit with
            // faliang even when no key was pressed. It changes no other button.
            switch (hboxing)
            {
                case 1:
                    hsine.GetComponent<Renderer>().material = faliang;
                    break;
                case 2:
                    hsquare.GetComponent<Renderer>().material = faliang;
                    break;
                case 3:
                    hramp.GetComponent<Renderer>().material = faliang;
                    break;
                case 4:
                    hpluse.GetComponent<Renderer>().material = faliang;
                    break;

            }
            // A field key moves focus only when no entry is pending; with digits pending the same
            // key instead commits the entry further down and picks its unit. Clearing thpinlv here
            // also undoes the flag that a waveform block may have raised earlier in this same
            // call.
            if (thpinlv && banji && !thjpsyz)
            {
                thpinlv = false;
              RedrawCh1 = true; RedrawCh2 = true;
                hfunction = 1;
                banji = false;
                // Picks the frequency screen of the current waveform. All four cases write the
                // same labels and differ only in material, and with no default an hboxing outside
                // 1 to 4 leaves the old screen.
                switch (hboxing)
                {
                    case 1: hscreen.GetComponent<Renderer>().material = hmzxpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
                        break;
                    case 2: hscreen.GetComponent<Renderer>().material = hmfbpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 3: hscreen.GetComponent<Renderer>().material = hmsjbpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 4: hscreen.GetComponent<Renderer>().material = hmmcbpl;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;

                }
            }
            // Amplitude focus (hfunction 2). Unlike the frequency block, thvpp is left set here;
            // banji is cleared, so the later blocks that test thvpp together with banji do not act
            // on this press.
            if (thvpp && banji && !thjpsyz)
            {
              RedrawCh1 = true; RedrawCh2 = true;
                hfunction = 2;
                banji = false;
                switch (hboxing)
                {
                    case 1: hscreen.GetComponent<Renderer>().material = hmzxfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
                        break;
                    case 2: hscreen.GetComponent<Renderer>().material = hmfbfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 3: hscreen.GetComponent<Renderer>().material = hmsjbfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 4: hscreen.GetComponent<Renderer>().material = hmmcbfz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;

                }
            }
            // Offset focus (hfunction 3); the log call writes a fixed marker string each time it
            // runs.
            if (thoffest && banji && !thjpsyz)
            {
                Debug.Log("87654321abc");
              RedrawCh1 = true; RedrawCh2 = true;
                hfunction = 3;
                banji = false;
                switch (hboxing)
                {
                    case 1: hscreen.GetComponent<Renderer>().material = hmzxpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
                        break;
                    case 2: hscreen.GetComponent<Renderer>().material = hmfbpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 3: hscreen.GetComponent<Renderer>().material = hmsjbpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;
                    case 4: hscreen.GetComponent<Renderer>().material = hmmcbpz;
                        han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                        han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                        han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = ""; break;

                }
            }
            // Duty cycle focus (hfunction 4) exists only for the pulse waveform. For other
            // waveforms this key has no focus role, and with an entry pending it is handled
            // further down, where it drops the entry.
            if (thquxiao && banji && !thjpsyz && hboxing == 4)
            {
              RedrawCh1 = true; RedrawCh2 = true;
                hfunction = 4;
                banji = false;
                hscreen.GetComponent<Renderer>().material = hmmcbzkb;
                han_canshu.GetComponent<UnityEngine.UI.Text>().text = "";
                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = DutyCycle + "%";
                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
            }
            // Digit keys 0 to 9 each store their digit in PressedDigit and mark an entry as pending.
            // If several are selected in one call, the highest digit checked last wins. banji is
            // not cleared, so the digit is handled by the blocks that follow.
            if (banji && Key0Selected)
            {
                PressedDigit = 0;
                // thjp marks a digit for the current call and is cleared after the two digit
                // blocks below have read it. thjpsyz marks an entry as pending until a commit, a
                // cancel or power-off, and while it is set the field keys commit instead of moving
                // focus.
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key1Selected)
            {
                PressedDigit = 1;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key2Selected)
            {
                PressedDigit = 2;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key3Selected)
            {
                PressedDigit = 3;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key4Selected)
            {
                PressedDigit = 4;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key5Selected)
            {
                PressedDigit = 5;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key6Selected)
            {
                PressedDigit = 6;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key7Selected)
            {
                PressedDigit = 7;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key8Selected)
            {
                PressedDigit = 8;
                thjp = true;
                thjpsyz = true;
            }
            if (banji && Key9Selected)
            {
                PressedDigit = 9;
                thjp = true;
                thjpsyz = true;
            }
            // Integer part of the keypad value: each digit shifts the value one decimal place
            // left. With a positive sign, pressing 1 then 2 gives 1*10+2 = 12. After the minus key
            // has flipped EntrySign, the digit is subtracted instead, so -1 then 2 gives
            // -1*10-2 = -12 and the number keeps its sign.
            if (thjp && !thp)
            {
                if (EntrySign == 1)
                {
                    // Once the point has been pressed, thp is set and digits skip this block, so
                    // this path is used only for digits typed before the point.
                    hjpz = hjpz * 10 + PressedDigit;
                }
                else
                {
                    hjpz = hjpz * 10 - PressedDigit;
                }
                // The screen changes to the entry material of the current waveform and field
                // (hmzxtpl, hmfbtfz and the like) and han_jianpanzhi shows the number so far.
                // Example: 4 then 7 on the sine frequency field gives hjpz 47, the hmzxtpl screen
                // and the text "47". hfunction 4 is set only in the pulse block, and only the
                // pulse case here has a case for it.
                switch (hboxing)
                {
                    case 1:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmzxtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
								// hjpz + "" uses the default number formatting, so a whole value
								// such as 12 shows as "12" without a decimal part.
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmzxtfz;
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmzxtpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 2:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmfbtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmfbtfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + ""; 
                                break;
                            // For the square offset field only the frequency label, han_canshu3
                            // and the entry text are written here; the amplitude and offset labels
                            // keep what they showed before.
                            case 3: hscreen.GetComponent<Renderer>().material = hmfbtpz;
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 3:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmsjbtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmsjbtfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmsjbtpz;
								han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 4:
                        switch (hfunction)
                        {
                            // The pulse entry screens are the only ones with a case for hfunction
                            // 4, the duty cycle field.
                            case 1: hscreen.GetComponent<Renderer>().material = hmmcbtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmmcbtfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmmcbtpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            // Duty cycle entry: the frequency label is blank and the current duty
                            // cycle stays visible next to the typed number.
                            case 4: hscreen.GetComponent<Renderer>().material = hmmcbtzkb;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = DutyCycle + "%";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;

                }
            }
            // Fraction part after the decimal point was pressed. DecimalDivisor starts at 1 (reset on
            // commit and on cancel) and grows tenfold per digit, so each digit lands one place
            // further right. Example: 12, point, 5, 3 gives 12 + 5/10 + 3/100 = 12.53. For
            // negative entries the digit is subtracted, giving -12.53.
            if (thjp && thp)
            {
                if (EntrySign == 1)
                {
                    // The divisor is raised before dividing, so the first digit after the point
                    // counts as tenths: with divisor 1, digit 5 adds 5/10. Raising it after the
                    // division would put the first fraction digit in the units place.
                    DecimalDivisor = DecimalDivisor * 10;
                    hjpz = hjpz + (PressedDigit / DecimalDivisor);
                }
                else
                {
                    DecimalDivisor = DecimalDivisor * 10;
                    hjpz = hjpz - (PressedDigit / DecimalDivisor);
                }
                // The screens and labels here match the integer block above, so the display keeps
                // the same style after the point is used.
                switch (hboxing)
                {
                    case 1:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmzxtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmzxtfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmzxtpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 2:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmfbtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmfbtfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmfbtpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 3:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmsjbtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmsjbtfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmsjbtpz;
								han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 4:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmmcbtpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmmcbtfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmmcbtpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 4: hscreen.GetComponent<Renderer>().material = hmmcbtzkb;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = DutyCycle + "%";
								han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;

                }
            }
            // Cleared on every powered call once both digit blocks have read it, so a digit is
            // added only in a call in which a digit block ran.
            thjp = false;
            // Minus key during an entry. The sign can be flipped only for the offset field
            // (hfunction 3). The value is negated and EntrySign flips between 1 and -1, so
            // later digits extend the number in the same direction. For every other field the sign
            // is forced back to positive.
            if (banji && thneg && thjpsyz)
            {
                // banji is cleared so the point and field-key blocks below ignore this press. The
                // minus key needs thjpsyz, so it does nothing before a digit or the point starts
                // an entry. Example on the offset field: 0, minus, 5 gives hjpz 0 and EntrySign
                // -1, then 0*10-5 = -5.
                banji = false;
                if (hfunction == 3)
                {
                    hjpz = -1 * hjpz;
                    EntrySign = -EntrySign;
                }
				// Outside the offset field, hjpz keeps its sign and only EntrySign is set back to
				// 1, so later digits keep adding.
				if (hfunction != 3)
					EntrySign = 1;
                // print writes the value to the Unity console; the label then shows it followed by
                // a space.
                print(hjpz);
                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + " ";
            }
            // The point key does not clear banji. It sets thp, which sends later digits to the
            // fraction path, and sets thjpsyz, so the point alone starts an entry at the current
            // hjpz, which is 0 if nothing was typed. A second point changes only the label, since
            // DecimalDivisor is kept.
            if (banji && thpoint)
            {
                thp = true;
                thjpsyz = true;
                // The point is shown before any fraction digit arrives, so 12 then the point shows
                // "12.".
                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + ".";
            }
            // Runs when a field key arrives with an entry pending. It puts back the plain screen
            // of the focused field, the same materials the focus blocks use, and keeps hjpz
            // visible. banji stays set, so the commit block just below handles the same press in
            // this call and then blanks han_jianpanzhi. thxiangwei has no focus block of its own
            // and acts only here and in the commit.
            if ((banji && thpinlv && thjpsyz) || (banji && thxiangwei && thjpsyz) || (banji && thvpp && thjpsyz) || (banji && thoffest && thjpsyz) || (banji && thquxiao && thjpsyz))
            {
                switch (hboxing)
                {
                    case 1:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmzxpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmzxfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + ""; break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmzxpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 2:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmfbpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + ""; break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmfbfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmfbpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 3:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmsjbpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmsjbfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmsjbpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;
                    case 4:
                        switch (hfunction)
                        {
                            case 1: hscreen.GetComponent<Renderer>().material = hmmcbpl;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 2: hscreen.GetComponent<Renderer>().material = hmmcbfz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 3: hscreen.GetComponent<Renderer>().material = hmmcbpz;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;
                            case 4: hscreen.GetComponent<Renderer>().material = hmmcbzkb;
                                han_canshu.GetComponent<UnityEngine.UI.Text>().text = "";
                                han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
                                han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                                han_canshu3.GetComponent<UnityEngine.UI.Text>().text = DutyCycle + "%";
                                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = hjpz + "";
                                break;

                        }
                        break;

                }
            }
            // Commit: a field key, or for the pulse waveform the thquxiao key, with an entry
            // pending stores the typed number into the focused field.
            if (banji)
            {
                // thquxiao counts as a commit key only while hboxing is 4. It sets no
                // EntryUnitIndex below, so that index keeps its previous value; the duty cycle
                // case does not read it.
                if (thpinlv || thxiangwei || thvpp || thoffest || (thquxiao && hboxing == 4))
                {
                    if (thjpsyz)
                    {
                        // t_value is raised on each commit.
                        RedrawCh1 = true; RedrawCh2 = true;  t_value = true;
                        DecimalDivisor = 1;
                        thp = false;
                        // The typed number is copied to hjpzuiz and the entry state is reset
                        // first, so the next digit starts a new number at 0 on the integer path
                        // with divisor 1. EntrySign is reset only in the offset case, because the
                        // offset conversion still needs it.
                        hjpzuiz = hjpz;
                        hjpz = 0;
                        thjpsyz = false;
                        // EntryUnitIndex records which field key confirmed the entry: 0, 1, 2 or 3,
                        // checked in that order so the last set flag wins. The switch below uses
                        // it as the unit index of the typed value, so the same key both confirms
                        // the entry and picks its unit.
                        if (thpinlv)
                        {
                            EntryUnitIndex = 0;
                        }
                        if (thxiangwei)
                        {
                            EntryUnitIndex = 1;
                        }
                        if (thvpp)
                        {
                            EntryUnitIndex = 2;
                        }
                        if (thoffest)
                        {
                            EntryUnitIndex = 3;
                        }
                        han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
                        banji = false;
                        // sz holds the value in the field's base scale; each case below limits it
                        // and picks a display unit from it.
                        float sz = 0;
                        // The switch follows hfunction, the field that had focus, not the key
                        // pressed; the key only sets EntryUnitIndex, the unit of the typed value.
                        switch (hfunction)
                        {
                                case 1
                                : FreqFactor = hjpzuiz;
                                // The key index becomes the unit of the typed value, so 5
                                // confirmed with EntryUnitIndex 1 is first taken as 5 times
                                // FreqScaleTable[1] in the base scale.
                                FreqUnitIndex = EntryUnitIndex;



                                // FreqScaleTable turns the typed value and its unit into the base
                                // scale, and the result is then limited to 0.1 through 60000000.
                                sz = FreqFactor * FreqScaleTable[FreqUnitIndex];

                                if (sz > 60000000)
                                {
                                    sz = 60000000;
                                }
								// An entry of 0 or less is lifted to 0.1 by this limit, so the
								// frequency does not become 0 here. Example: 0 becomes 0.1, which
								// the next step turns into 100 with unit index 3.
								if (sz < 0.1)
									sz = 0.1f;
                                // The unit is chosen from sz by thresholds: below 1 it is
                                // multiplied by 1000 with index 3, below 1000 kept with index 2,
                                // below 1000000 divided by 1000 with index 1, otherwise divided by
                                // 1000000 with index 0. Examples: sz 0.25 gives 250 with index 3,
                                // sz 2500 gives 2.5 with index 1, and sz 60000000 gives 60 with
                                // index 0.
                                if (sz < 1)
                                {
                                    FreqFactor = sz * 1000;
                                    FreqUnitIndex = 3;

                                }
                                else if(sz < 1000)
                                {

                                    FreqFactor = sz ;
                                    FreqUnitIndex = 2;
                                }
                                else if (sz < 1000000)
                                {

                                    FreqFactor = sz / 1000;
                                    FreqUnitIndex = 1;
                                }
                                else 
                                {
                                    
                                    FreqFactor = sz / 1000000;
                                    FreqUnitIndex = 0;
                                }
                                // Rounds to about three significant digits: whole numbers from
                                // 100, one decimal from 10, two decimals below that. Examples:
                                // 123.456 gives 123, 45.678 gives 45.7, and 2.3456 gives 2.35.
                                if (FreqFactor >= 100)
                                {
                                    FreqFactor = Mathf.Round(FreqFactor);
                                }
                                else if (FreqFactor >= 10)
                                {
                                    FreqFactor = Mathf.Round(FreqFactor * 10) / 10;
                                }
                                else 
                                {
                                    FreqFactor = Mathf.Round(FreqFactor * 100) / 100;
                                }
                                break;
                            // Amplitude keys map to scale indices in pairs: EntryUnitIndex 0 and 2
                            // both give 0, and 1 and 3 both give 1. The pair the key came from
                            // still decides which display index is used after rescaling.
                            case 2: AmplitudeValue = hjpzuiz;
                                AmplitudeUnitIndex = EntryUnitIndex;
                                if (EntryUnitIndex > 1)
                                    AmplitudeUnitIndex -= 2;
                              
                                // The base value is limited to 1 through 20000, so sz 0.4 becomes
                                // 1 and shows as 1 with unit index 0 or 2.
                                sz = AmplitudeValue*VoltScaleTable[AmplitudeUnitIndex];
                                if (sz > 20000)
                                {
                                    sz = 20000;
                                }
                                if (sz < 1)
                                {
                                    sz = 1;
                                    
                                }
                                // Values of 1000 or more are divided by 1000 and shown in the
                                // larger unit, others are kept as they are. The unit index stays
                                // in the same pair as the confirming key: 2 and 3 when
                                // EntryUnitIndex was above 1, otherwise 0 and 1. Example: sz 1500
                                // from key index 0 shows 1.5 with unit index 1.
                                if (sz >= 1000)
                                {
                                    AmplitudeValue = sz / 1000;
                                    if (EntryUnitIndex > 1)
                                    {
                                        AmplitudeUnitIndex = 3;
                                    }
                                    else
                                    {
                                        AmplitudeUnitIndex = 1;
                                    }

                                }
                                else
                                {
                                    AmplitudeValue = sz;
                                    if (EntryUnitIndex > 1)
                                    {
                                        AmplitudeUnitIndex = 2;
                                    }
                                    else
                                    {
                                        AmplitudeUnitIndex = 0;
                                    }

                                }
                                // Same rounding as for frequency. Example: sz 1234 from key index
                                // 2 becomes 1.234 with unit index 3 and is shown as 1.23.
                                if (AmplitudeValue >= 100)
                                {
                                    AmplitudeValue = Mathf.Round(AmplitudeValue);
                                }
                                else if (AmplitudeValue >= 10)
                                {
                                    AmplitudeValue = Mathf.Round(AmplitudeValue * 10) / 10;
                                }
                                else
                                {
                                    AmplitudeValue = Mathf.Round(AmplitudeValue * 100) / 100;
                                }

                                
                                break;
                            // Offset. A negative entry arrives here with EntrySign at -1. The
                            // base-unit value is multiplied by it to make it positive, so the
                            // limits and unit choice work on the size alone. The sign is applied
                            // again while rounding.
                            case 3: DcOffset = hjpzuiz;
                                // OffsetUnitIndex holds the key index only until the rescaling
                                // below replaces it with 0 or 1.
                                OffsetUnitIndex = EntryUnitIndex;
                               
                                sz = DcOffset * hsod[OffsetUnitIndex];
								if (EntrySign < 0)
									sz *= EntrySign;
                                // Zero is exempt from the limits, so an offset of 0 stays 0 and is
                                // shown with unit index 0; any other size is limited to 1 through
                                // 20000.
                                if (sz != 0)
                                {
                                    if (sz > 20000)
                                    {
                                        sz = 20000;
                                    }
                                    if (sz < 1)
                                    {
                                        sz = 1;

                                    }
                                }
                                // Sizes of 1000 or more are divided by 1000 with unit index 1,
                                // smaller ones kept with index 0. Example: a base value of -2500
                                // is made 2500 by the sign step, becomes 2.5 with index 1, and the
                                // rounding step turns it into -2.5.
                                if (sz >= 1000)
                                {
                                    DcOffset = sz / 1000;
                                    OffsetUnitIndex = 1;

                                }
                                else
                                {
                                    DcOffset = sz;
                                    OffsetUnitIndex = 0;

                                }
                                // The rounding follows the same three-significant-digit rule as
                                // the other fields, and multiplying by EntrySign brings back
                                // the minus sign of a negative entry.
                                if (DcOffset >= 100)
                                {
                                    // DcOffset is positive at this point, so the thresholds work
                                    // as for the other fields; the multiplication restores the
                                    // sign, so 123.4 with EntrySign -1 gives -123.
                                    DcOffset = Mathf.Round(DcOffset) * EntrySign;
                                }
                                else if (DcOffset >= 10)
                                {
                                    DcOffset = Mathf.Round(DcOffset * 10) / 10 * EntrySign;
                                }
                                else
                                {
                                    DcOffset = Mathf.Round(DcOffset * 100) / 100 * EntrySign;
                                }
								// The sign has now been applied, so EntrySign goes back to
								// positive for the next entry.
								EntrySign = 1;
                                break;
							// Duty cycle takes the typed number without a unit, limited to 1
							// through 99 and rounded to a whole percent. The limits are tested
							// before rounding: 150 gives 99, 0.4 gives 1, 37.6 gives 38, 98.7
							// rounds to 99 and 1.2 rounds to 1.
							case 4: if (hjpzuiz >= 99)
								{
									DutyCycle = 99;
								}
								else if (hjpzuiz <= 1)
								{
									DutyCycle = 1;
								}
								else
								{
									DutyCycle = Mathf.Round(hjpzuiz);
								}
								break;
						}
						// The labels are rewritten from the stored fields after each commit, so
						// the rounded and rescaled value is what is shown. With duty cycle focused
						// the frequency label stays blank and han_canshu3 shows the percentage.
						if (hfunction != 4)
						{
							han_canshu.GetComponent<UnityEngine.UI.Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
							han_canshu3.GetComponent<UnityEngine.UI.Text>().text = "";
						}
						else
						{
							han_canshu.GetComponent<UnityEngine.UI.Text>().text = "";
							han_canshu3.GetComponent<UnityEngine.UI.Text>().text = DutyCycle + "%";
						}
						han_canshu1.GetComponent<UnityEngine.UI.Text>().text = AmplitudeValue + AmplitudeUnits[AmplitudeUnitIndex];
						han_canshu2.GetComponent<UnityEngine.UI.Text>().text = DcOffset + ofesst[OffsetUnitIndex];
                    }
                }
            }
            // Cancel: reached with thquxiao and an entry pending only when the commit block above
            // left banji set, that is when the waveform is not pulse. The typed number is dropped
            // and no field value changes.
            if (banji && thquxiao && thjpsyz)
            {
              RedrawCh1 = true; RedrawCh2 = true;
                DecimalDivisor = 1;
                // Cancel resets the same entry state as a commit and also EntrySign, so a minus
                // pressed during the dropped entry does not carry over to the next one.
                EntrySign = 1;
                thp = false;
                hjpz = 0;
                thjpsyz = false;
                // EntryUnitIndex becomes 4, outside the 0 to 3 that a field key sets.
                EntryUnitIndex = 4;
                han_jianpanzhi.GetComponent<UnityEngine.UI.Text>().text = "";
            }
            // Output on. banji is cleared so the off block just below, which also needs banji,
            // cannot undo the change in the same call.
            if (thonoff && banji && !thboxingshuchu)
            {
                Debug.Log("121abc");
              RedrawCh1 = true; RedrawCh2 = true;
                thboxingshuchu = true;
                banji = false;
              RedrawCh1 = true; RedrawCh2 = true;

            }
            // Output off. banji is not cleared here, and no later block in this method reads it.
            // sscreen_type goes to 0 as it does at power-on.
            if (thonoff && banji && thboxingshuchu)
            {
              RedrawCh1 = true; RedrawCh2 = true;
                thboxingshuchu = false;
                sscreen_type = 0;

            }
            // The lamp follows thboxingshuchu on every powered call: faliang while the output is
            // on, hmboxing while it is off.
            if (thboxingshuchu)
            {
                honoff.GetComponent<Renderer>().material = faliang;

            }
            if (!thboxingshuchu)
            {
                honoff.GetComponent<Renderer>().material = hmboxing;
            }

        }

    }


}
