/*
 * Runs the oscilloscope panel of the circuit lab. It switches the scope on and off, applies screen
 * and channel state, passes knob input to tscanshu, and rebuilds the Vectrosity traces line and
 * line1 when a redraw is requested. shiboqifunction is the entry point. gnd_control, gnd1_control,
 * time_pos_control and trigger_pos_control place the markers, and TriggerLineTimer hides the
 * trigger line after a delay. Input arrives as flags: banji together with one ts-prefixed field
 * selects an action, and every banji handler clears banji when it acts, so later handlers in the
 * same call skip that input. RedrawCh1 and RedrawCh2 carry requests from the input handlers to the
 * draw blocks, which clear them after rebuilding.
 */
using UnityEngine;
using System.Collections;
using Vectrosity;
using UnityEngine.UI;

public partial class CircuitLabController : MonoBehaviour {

    /// <summary>
    /// Handles one pass of scope logic. The order of the blocks matters because several of them
    /// read flags that earlier blocks clear or set.
    /// </summary>
    private void shiboqifunction(){
        // Handles only the change from cd_type 2 back to 1. Setting pre_cd_type to 1 makes this
        // fire once, both traces are queued for redraw, and sscreen_type 1 asks for the first
        // screen layout, which is applied further down only while the scope is on.
        if (pre_cd_type == 2 && cd_type == 1) {
            pre_cd_type = 1;
            RedrawCh1 = true;
            RedrawCh2 = true;
            sscreen_type = 1;
        }

        // Ground markers of disabled channels are hidden on every call before any other state
        // change, so a channel turned off earlier never keeps a visible ground marker.
        if (!tl_active) {
            Ground1Object.SetActive(false);
        }
        if (!tl1_active) {
            Ground2Object.SetActive(false);
        }
        //周期频率显示规则
        if (t_value == true && OutputEnabled == true) {
            // t_value is consumed here, so the labels are rewritten once per request rather than
            // on every call. This block does not depend on ScopeOn.
            t_value = false;
            // The frequency text is FreqFactor followed by the unit name at FreqUnitIndex, and the
            // same text is written to all four frequency labels.
            Channel1FrequencyLabel.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
            //电压读数
            temp_vpp = AmplitudeValue * VoltScaleTable[AmplitudeUnitIndex];
            if(AmplitudeUnitIndex>1){
                switch (hboxing)
                {
                    case 1:
                        temp_vpp = temp_vpp*2;
                        break;
                    case 2:
                        temp_vpp = temp_vpp/0.707f;
                        break;
                    case 3:
                        temp_vpp = temp_vpp*1.732f/0.707f;
                        break;
                }
            }
            // Below 1000 the value is shown with mV. From 1000 up it is divided by 1000 and shown
            // with V, so 1000 becomes "1V" and 1500 becomes "1.5V".
            if (temp_vpp < 1000)
            {
                Channel1VoltageLabel.GetComponent<Text>().text = temp_vpp + "mV";
                Channel1VoltageLabelAlt.GetComponent<Text>().text = temp_vpp + "mV";
            }
            if (temp_vpp >= 1000)
            {
                Channel1VoltageLabel.GetComponent<Text>().text = temp_vpp/1000 + "V";
                Channel1VoltageLabelAlt.GetComponent<Text>().text = temp_vpp/1000 + "V";
            }
           
            Channel1FrequencyLabelAlt.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
            Channel2FrequencyLabelAlt.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
            Channel2FrequencyLabel.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
            // Channel 2 gets no computed voltage in this block, and its two labels show a fixed
            // placeholder.
            Channel2VoltageLabel.GetComponent<Text>().text = "****";
            Channel2VoltageLabelAlt.GetComponent<Text>().text = "****";
        }

        //电源开关打开
        if (banji && tskaiguan && !ScopeOn){
            // Runs only when banji and tskaiguan are set while the scope is off. Clearing banji
            // here stops the power-off block below from seeing the same input and switching the
            // scope straight back off in this call.
            sscreen.GetComponent<Renderer>().material = smtdw;
            ScopeOn = true;
            banji = false;
            RedrawCh1 = true;
            RedrawCh2 = true;
            tl_active = true;
            time_center.SetActive(true);
            screentrigger.SetActive(true);
            trigger_center.SetActive(true);
            srun.SetActive(true);
            sfind.SetActive(true);
            // Channel 1 always starts enabled, and channel 2 starts enabled only in cd_type 2. The
            // checks that follow leave Ground1Object shown, and Ground2Object shown only when
            // tl1_active is true.
            if (cd_type == 2)
            {
                tl1_active = true;
            }
            else
            {
                tl1_active = false;
            }
            if (!tl_active)
            {
                Ground1Object.SetActive(false);
            }
            if (!tl1_active)
            {
                Ground2Object.SetActive(false);
            }


            if (tl_active)
            {
                Ground1Object.SetActive(true);
            }
            if (tl1_active)
            {
                Ground2Object.SetActive(true);
            }
            if (cd_type == 2 || cd_type == 1)
            {
                // Both handled modes request unit overlay 3, which the screen rules below turn
                // into screen3_danwei being the only visible overlay.
                sscreen_danwei_type = 3;
            }

            // Power-on resets gains and offsets. The time index starts at 11 and both volt indices
            // at 7, and the unit labels are filled from the same indices so labels and scales
            // agree.
            Amplitude = 1;
            Amplitude2 = 1;
            AngularFreq = 1;
            xoffest = 0;
            yoffest = 0;
            yoffest1 = 0;
            //水平
            StdTimeUnit1.GetComponent<Text>().text = TimeUnits[11];
            StdTimeUnit2.GetComponent<Text>().text = TimeUnits[11];
            StdTimeUnit3.GetComponent<Text>().text = TimeUnits[11];
            FreqExponent = 11;
            //垂直
            StdVoltUnit1.GetComponent<Text>().text = VoltUnits[7];
            StdVoltUnit2.GetComponent<Text>().text = VoltUnits[7];
            StdVoltUnit32.GetComponent<Text>().text = VoltUnits[7];
            StdVoltUnit31.GetComponent<Text>().text = VoltUnits[7];
            VoltExponent = 7;
            circle_v = 7;
        }
        //电源开关关闭
        if (banji && tskaiguan && ScopeOn)
        {
            // Power-off uses the same banji and tskaiguan condition. It runs only when the
            // power-on block above did not, because that block clears banji.
            sscreen.GetComponent<Renderer>().material = anjian;
            ScopeOn = false;
            //屏幕隐藏
            VectorLine.Destroy(ref line);
            VectorLine.Destroy(ref line1);
            banji = false;
            tl1_active = false;
            tl_active = false;
                screen1.SetActive(false);
            screen2.SetActive(false);
            screen3.SetActive(false);
            // The screens are hidden directly here. The screen rules that apply sscreen_type run
            // only while ScopeOn is true.
            sscreen_type = 0;
            screen1_danwei.SetActive(false);
            screen2_danwei.SetActive(false);
            screen3_danwei.SetActive(false);
            sshuchu2.GetComponent<Renderer>().material = smshuchu2;
            screentrigger.SetActive(false);
            trigger_center.SetActive(false);
            Amplitude = 1;
            Amplitude2 = 1;
            AngularFreq = 1;
            xoffest = 0;
            yoffest = 0;
            yoffest1 = 0;
            // With every offset back at zero, the positioning helpers put the trigger, time and
            // ground markers at their centre positions. trigger_pos_control also shows
            // trigger_line and starts its one-second hide timer.
            trigoffest = 0;
            trigger_pos_control(trigoffest);
            time_pos_control(xoffest);
            Ground1Object.SetActive(false);
            gnd_control(yoffest);
            Ground2Object.SetActive(false);
            time_center.SetActive(false);
            srun.SetActive(false);
            sfind.SetActive(false);
            gnd1_control(yoffest1);
            // Unit labels are restored from res_i_f and res_i_v rather than from FreqExponent and
            // VoltExponent. cd_type 1 updates the first-screen labels and cd_type 2 updates the
            // third-screen labels.
            if (cd_type == 1)
            {
                StdTimeUnit1.GetComponent<Text>().text = TimeUnits[res_i_f];
                StdVoltUnit1.GetComponent<Text>().text = VoltUnits[res_i_v];
                StdVoltUnit2.GetComponent<Text>().text = VoltUnits[res_i_v];
            }
            if (cd_type == 2)
            {
                // In mode 2, tl1_active is set back to true even though power is off. The final
                // block of this method still destroys both lines every frame while ScopeOn is
                // false.
                tl1_active = true;
                StdTimeUnit3.GetComponent<Text>().text = TimeUnits[res_i_f];
                StdVoltUnit31.GetComponent<Text>().text = VoltUnits[res_i_v];
                StdVoltUnit32.GetComponent<Text>().text = VoltUnits[res_i_v];
            }
            
        }

        //公共屏幕变量规则
        if (ScopeOn){
            // sscreen_type 0 to 3 are requests and 5 to 8 are the matching settled states. Each
            // request shows at most one of screen1, screen2 and screen3, then moves to the request
            // plus 5 so the SetActive calls run once. A request set later in this call is applied
            // on the next call.
            if (sscreen_type == 0)
            {
                screen1.SetActive(false);
                screen2.SetActive(false);
                screen3.SetActive(false);
                sscreen_type = 5;
            }
            if (sscreen_type == 1)
            {
                screen1.SetActive(true);
                screen2.SetActive(false);
                screen3.SetActive(false);
                sscreen_type = 6;
            }
            if (sscreen_type == 2)
            {
                screen1.SetActive(false);
                screen2.SetActive(true);
                screen3.SetActive(false);
                sscreen_type = 7;
            }
            if (sscreen_type == 3)
            {
                screen1.SetActive(false);
                screen2.SetActive(false);
                screen3.SetActive(true);
                sscreen_type = 8;
            }
            // sscreen_danwei_type uses the same request and settled scheme for the three unit
            // overlays.
            if (sscreen_danwei_type == 0)
            {
                screen1_danwei.SetActive(false);
                screen2_danwei.SetActive(false);
                screen3_danwei.SetActive(false);
                sscreen_danwei_type = 5;
            }
            if (sscreen_danwei_type == 1)
            {
                screen1_danwei.SetActive(true);
                screen2_danwei.SetActive(false);
                screen3_danwei.SetActive(false);
                sscreen_danwei_type = 6;
            }
            if (sscreen_danwei_type == 2)
            {
                screen1_danwei.SetActive(false);
                screen2_danwei.SetActive(true);
                screen3_danwei.SetActive(false);
                sscreen_danwei_type = 7;
            }
            if (sscreen_danwei_type == 3)
            {
                screen1_danwei.SetActive(false);
                screen2_danwei.SetActive(false);
                screen3_danwei.SetActive(true);
                sscreen_danwei_type = 8;
            }
            //X-Y按键规则
            if (cd_type == 1)
            {
                // XY mode can be toggled only in cd_type 1, with hboxing 1 and both channels
                // enabled. The leaving block comes first and clears banji, so the entering block
                // cannot toggle it back in the same call.
                if (hboxing == 1 && tl_active && tl1_active)
                { 
                    if (banji && tsxy && txy_active) {
                        // Leaving XY mode restores the smtdw material and shows time_center.
                        // gnd_rotation reads the already cleared txy_active and returns
                        // Ground1Object to its normal orientation.
                        sscreen.GetComponent<Renderer>().material = smtdw;
                        banji = false;
                        txy_active = false;
                        gnd_rotation();
                        time_center.SetActive(true);
                        RedrawCh1 = true;
                        RedrawCh2 = true;
                        time_center.SetActive(true);
                    }
                    if (banji && tsxy && !txy_active) {
                        // Entering XY mode switches to the smtdy material and hides time_center.
                        // gnd_rotation then gives Ground1Object its XY orientation.
                        sscreen.GetComponent<Renderer>().material = smtdy;
                        banji = false;
                        txy_active = true;
                        time_center.SetActive(false);
                        gnd_rotation();
                        RedrawCh1 = true;
                        RedrawCh2 = true;
                        time_center.SetActive(false);
                    }
                }
            }
            //菜单和开关规则
            if (cd_type == 1 || cd_type == 2){
                if (tl_active)
                {
                    // The channel 1 indicator material is set on every call while channel 1 is
                    // enabled.
                    sshuchu1.GetComponent<Renderer>().material = smon1;
                    if (cd_type == 2 || cd_type == 1)
                    {
                        if (tl1_active && tsmenu && banji)
                        {
                            banji = false;
                            // A menu input toggles the screen layout. Any state other than 5
                            // becomes 0, which hides all screens, and the hidden state 5 becomes 3
                            // when both channels are on or 1 when only channel 1 is. For example,
                            // an input while screen3 shows (state 8) gives 0, and the next call
                            // settles it at 5.
                            if (sscreen_type != 5)
                            {
                                sscreen_type = 0;
                            }
                            else
                            {
                                sscreen_type = 3;
                            }
                        }
                        if (!tl1_active && tsmenu && banji)
                        {
                            banji = false;
                            if (sscreen_type != 5)
                            {
                                sscreen_type = 0;
                            }
                            else
                            {
                                sscreen_type = 1;
                            }
                        }
                    }
                }
                // Channel 2 mirrors the menu rule and picks screen2 when it is the only enabled
                // channel. When both channels are enabled, the channel 1 block has already cleared
                // banji, so this block does not act a second time.
                if (tl1_active)
                {
                    sshuchu2.GetComponent<Renderer>().material = smon2;
                    if (tl_active && tsmenu && banji)
                    {
                        banji = false;
                        if (sscreen_type != 5)
                        {
                            sscreen_type = 0;
                        }
                        else
                        {
                            sscreen_type = 3;
                        }
                    }
                    if (!tl_active && tsmenu && banji)
                    {
                        banji = false;
                        if (sscreen_type != 5)
                        {
                            sscreen_type = 0;
                        }
                        else
                        {
                            sscreen_type = 2;
                        }
                    }
                }
                // With both channels disabled, the layout is forced to request 0 on every call, so
                // no screen stays visible.
                if (!tl_active && !tl1_active)
                {
                    sscreen_type = 0;
                }
                // tsshuchu1 turns channel 1 off only outside XY mode, while the else-if turns it
                // back on in any mode. The layout then follows the remaining channels: screen2 if
                // channel 2 is on, none otherwise.
                if (banji && tsshuchu1 && tl_active && !txy_active){
                    line.active = false;
                    banji = false;
                    tl_active = false;
                    // By C# precedence this reads cd_type == 2 || (cd_type == 1 && hboxing == 1),
                    // so in cd_type 1 the layout changes only for hboxing 1.
                    if (cd_type == 2 || cd_type == 1 && hboxing == 1)
                    {
                        if (tl1_active)
                        {
                            sscreen_type = 2;
                            sscreen_danwei_type = 2;
                        }
                        else
                        {
                            sscreen_type = 0;
                            sscreen_danwei_type = 0;
                        }
                    }
                 }
                else if(banji && tsshuchu1 && !tl_active){
                    // Turning channel 1 on reactivates line and queues both traces for redraw. The
                    // layout becomes screen3 when channel 2 is also on, or screen1 alone.
                    line.active = true;
                    banji = false;
                    tl_active = true;
                    RedrawCh1 = true;
                    RedrawCh2 = true;
                    banji = false;
                    if (cd_type == 2 || cd_type == 1 && hboxing == 1)
                    {
                        if (tl1_active)
                        {
                            sscreen_type = 3;
                            sscreen_danwei_type = 3;
                        }
                        else
                        {
                            sscreen_type = 1;
                            sscreen_danwei_type = 1;
                        }
                    }
                }
                // tsshuchu2 toggles channel 2 under the same precedence rule. Outside those modes
                // the input is still consumed, because banji is cleared after the inner if.
                if (banji && tsshuchu2 && tl1_active && !txy_active)
                {
                    if (cd_type == 2 || cd_type == 1 && hboxing == 1)
                    {
                        line1.active = false;
                        banji = false;
                        tl1_active = false;
                        // The logo label is cleared when channel 2 turns off.
                        rc1_logo.GetComponent<Text>().text = "";
                        if (!tl_active)
                        {
                            sscreen_type = 0;
                            sscreen_danwei_type = 0;
                        }
                        else
                        {
                            sscreen_type = 1;
                            sscreen_danwei_type = 1;
                        }
                    }
                    banji = false;
                }
                else if (banji && tsshuchu2 && !tl1_active)
                {
                    if (cd_type == 2 || cd_type==1 && hboxing == 1)
                    {
                        banji = false;
                        RedrawCh1 = true;
                        RedrawCh2 = true;
                        tl1_active = true;
                        // On turn-on, the logo text follows rc_type 1 or 2. Any other rc_type
                        // leaves the label as it was.
                        if (rc_type == 1)
                        {
                            rc1_logo.GetComponent<Text>().text = "积分电路";
                        }
                        if (rc_type == 2)
                        {
                            rc1_logo.GetComponent<Text>().text = "微分电路";
                        }
                        if (!tl_active)
                        {
                            sscreen_type = 2;
                            sscreen_danwei_type = 2;
                        }
                        else
                        {
                            sscreen_type = 3;
                            sscreen_danwei_type = 3;
                        }
                    }
                    banji = false;
                }
            }
            // tscanshu runs after the layout and channel rules, so the redraw flags it sets are
            // handled by the draw blocks later in this same call.
            tscanshu();
            // The E key only records a request. The swap happens below, and it is skipped while
            // the scope is off because this code sits inside the ScopeOn block.
            if (Input.GetKeyDown(KeyCode.E)){
                RcSwitchRequested = true;
            }
            // The E key toggles rc_type between 1 and 2. The swap to 1 comes first and ends with
            // RcSwitchRequested cleared, so the second block cannot undo it in the same frame. The
            // two blocks show different resistor and capacitor objects.
            if (RcSwitchRequested && rc_type == 2)
            { 
                // Switching to rc_type 1 shows dianzu, dianrong and Rline and hides dianzu1,
                // dianrong1 and Cline. The logo text is set only while channel 2 is on.
                dianzu.SetActive(true);
                dianrong.SetActive(true);
                dianzu1.SetActive(false);
                dianrong1.SetActive(false);
                Rline.SetActive(true);
                Cline.SetActive(false);
                rc_type = 1;
                RedrawCh1 = true;
                RedrawCh2 = true;
                RcSwitchRequested = false;
                if (tl1_active) { 
                    rc1_logo.GetComponent<Text>().text = "积分电路";
                }else  rc1_logo.GetComponent<Text>().text = "";
            }
            if (RcSwitchRequested && rc_type == 1)
            {
                // The reverse swap shows the other set of objects. Both swaps queue both traces
                // for redraw, since the cd_type 2 channel 2 routine is chosen by rc_type.
                dianzu1.SetActive(true);
                dianrong1.SetActive(true);
                dianzu.SetActive(false);
                dianrong.SetActive(false);
                Rline.SetActive(false);
                Cline.SetActive(true);
                rc_type = 2;
                RedrawCh1 = true;
                RedrawCh2 = true;
                RcSwitchRequested = false;
                if (tl1_active) { 
                    rc1_logo.GetComponent<Text>().text = "微分电路";
                }else  rc1_logo.GetComponent<Text>().text = "";
            }
            // cd_type 2 forces hboxing to 2 on every call, so the draw block for that mode takes
            // its hboxing 2 branch, which draws channel 1 with drawsquare.
            if (cd_type == 2)
            {
                hboxing = 2;
            }

            //独立通道显示

            if (tl_active || tl1_active){
                // Traces are rebuilt only when RedrawCh1 or RedrawCh2 is set. Both flags are
                // cleared afterwards, so an unchanged scene is not redrawn every frame.
                if (RedrawCh2 || RedrawCh1){
                    // cd_type 1 draws the waveform chosen by hboxing. When thboxingshuchu is
                    // false, flat ground traces are drawn for the enabled channels instead.
                    if (cd_type == 1)
                    {
                        
                    if (thboxingshuchu == true){
                        // f_value and v_value are the frequency and amplitude scaled by their unit
                        // tables, with the same hboxing factor as the reading above for unit
                        // indices over 1. VerticalScale and OffsetScale scale these by VoltBase,
                        // and OffsetScale carries an extra factor of 2.
                        f_value = FreqFactor * FreqScaleTable[FreqUnitIndex];  
                        v_value = AmplitudeValue * VoltScaleTable[AmplitudeUnitIndex];  
                        if(AmplitudeUnitIndex>1){
                            switch (hboxing)
                            {
                                case 1:
                                    v_value = v_value*2;
                                    break;
                                case 2:
                                    v_value = v_value/0.707f;
                                    break;
                                case 3:
                                    v_value = v_value*1.732f/0.707f;
                                    break;
                            }
                        }            
                        o_value = DcOffset * hsod[OffsetUnitIndex];  
                        VerticalScale = VoltBase * v_value;                 
                        OffsetScale = VoltBase * o_value * 2;                
                        // SweepScale is TimeBase * 2 * W_coefficient[FreqExponent] / f_value,
                        // which needs a nonzero f_value. For example, TimeBase 1, W_coefficient 10
                        // and f_value 1000 give 2 * 10 / 1000 = 0.02.
                        SweepScale = W_coefficient[FreqExponent] / f_value;
                        SweepScale = (TimeBase * 2) * SweepScale;
                        // Amplitude follows channel 1's index VoltExponent and Amplitude2 follows
                        // channel 2's index circle_v, so each channel's vertical scale is set
                        // independently.
                        Amplitude = A_coefficient[VoltExponent]; 
                        Amplitude2 = A_coefficient[circle_v];
                        Channel1FrequencyLabel.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        // Same mV and V label rule as the reading above, applied to v_value.
                        if (v_value < 1000)
                            {
                                Channel1VoltageLabel.GetComponent<Text>().text = v_value + "mV";
                                Channel1VoltageLabelAlt.GetComponent<Text>().text = v_value + "mV";
                            }
                            if (v_value >= 1000)
                            {
                                Channel1VoltageLabel.GetComponent<Text>().text = v_value / 1000 + "V";
                                Channel1VoltageLabelAlt.GetComponent<Text>().text = v_value / 1000 + "V";
                            }
                            Channel1FrequencyLabelAlt.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                            Channel2FrequencyLabelAlt.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        Channel2FrequencyLabel.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        switch (hboxing)
                        {
                            case 1: //正弦
                                gnd_control(yoffest);
                                // In hboxing 1 only the channels whose flags are set are rebuilt.
                                // In XY mode both lines are destroyed instead, and drawXY draws in
                                // their place.
                                if (txy_active)
                                {
                                    
                                    VectorLine.Destroy(ref line1);
                                    VectorLine.Destroy(ref line);
                                    drawXY();
                                }
                                else
                                {
                                    if (tl_active && RedrawCh1)
                                    {
                                        VectorLine.Destroy(ref line);
                                        drawsine();
                                    }
                                    if (tl1_active && RedrawCh2)
                                    {
                                        VectorLine.Destroy(ref line1);
                                        drawCH2sine();
                                    }
                                }
                                break;
                            case 2://方波
                                // The other waveforms always rebuild from scratch and leave XY
                                // mode if it is on. Leaving restores time_center, hides
                                // Ground2Object, and returns Ground1Object to its normal position
                                // and orientation, with gnd_control running after txy_active is
                                // cleared.
                                VectorLine.Destroy(ref line1);
                                VectorLine.Destroy(ref line);
                                if (txy_active)
                                {
                                    print("txy_active1");
                                    txy_active = false;
                                    time_center.SetActive(true);
                                    Ground2Object.SetActive(false);
                                    gnd_control(yoffest);
                                    gnd_rotation();
                                }

                                drawsquare();
                                break;
                            case 3://锯齿波
                                VectorLine.Destroy(ref line1);
                                VectorLine.Destroy(ref line);
                                if (txy_active)
                                {
                                    print("txy_active2");
                                    txy_active = false;
                                    time_center.SetActive(true);
                                    Ground2Object.SetActive(false);
                                    gnd_control(yoffest);
                                    gnd_rotation();
                                }
                                drawramp();
                                break;
                            case 4://脉冲
                                VectorLine.Destroy(ref line1);
                                VectorLine.Destroy(ref line);
                                if (txy_active)
                                {
                                    print("txy_active3");
                                    txy_active = false;
                                    time_center.SetActive(true);
                                    Ground2Object.SetActive(false);
                                    gnd_control(yoffest);
                                    gnd_rotation();
                                }
                                drawpulse();
                                break;
                        }
                        // Both flags are cleared whichever branch ran, so any further redraw needs
                        // a new request.
                        RedrawCh1 = false;
                        RedrawCh2 = false;
                    }else{
                        // With thboxingshuchu off, each enabled channel's trace is replaced by its
                        // ground trace.
                        if(tl_active)
                        {
                            VectorLine.Destroy(ref line);
                            drawgnd1();
                        }
                        if(tl1_active)
                        {
                            VectorLine.Destroy(ref line1);
                            drawgnd2();
                        }
                        RedrawCh1 = false;
                        RedrawCh2 = false;}
                    }
                }
            }
            //积分微分
            if (tl_active || tl1_active){
                // The cd_type 1 block clears both flags when it runs, and the two modes exclude
                // each other, so this block draws only in cd_type 2.
                if (RedrawCh2|| RedrawCh1){
                    // cd_type 2 repeats the scale and label work of the cd_type 1 block, always
                    // leaves XY mode, and draws channel 2 with a routine chosen by rc_type.
                    if (cd_type == 2) {
                        if (thboxingshuchu == true){
                        f_value = FreqFactor * FreqScaleTable[FreqUnitIndex];  
                        v_value = AmplitudeValue * VoltScaleTable[AmplitudeUnitIndex];  
                            if(AmplitudeUnitIndex>1){
                                switch (hboxing)
                                {
                                    case 1:
                                        v_value = v_value*2;
                                        break;
                                    case 2:
                                        v_value = v_value/0.707f;
                                        break;
                                    case 3:
                                        v_value = v_value*1.732f/0.707f;
                                        break;
                                }
                            }  
                        o_value = DcOffset * hsod[OffsetUnitIndex];  
                        VerticalScale = VoltBase * v_value;                 
                        OffsetScale = VoltBase * o_value * 2;                         
                        SweepScale = W_coefficient[FreqExponent] / f_value;
                        SweepScale = (TimeBase * 2) * SweepScale;                 
                        Amplitude = A_coefficient[VoltExponent]; 
                        Amplitude2 = A_coefficient[circle_v];
                        Channel1FrequencyLabel.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        if (v_value < 1000)
                        {
                            Channel1VoltageLabel.GetComponent<Text>().text = v_value + "mV";
                            Channel1VoltageLabelAlt.GetComponent<Text>().text = v_value + "mV";
                        }
                        if (v_value >= 1000)
                        {
                            Channel1VoltageLabel.GetComponent<Text>().text = v_value / 1000 + "V";
                            Channel1VoltageLabelAlt.GetComponent<Text>().text = v_value / 1000 + "V";
                        }
                        Channel1FrequencyLabelAlt.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        Channel2FrequencyLabelAlt.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        Channel2FrequencyLabel.GetComponent<Text>().text = FreqFactor + FrequencyUnits[FreqUnitIndex];
                        // XY mode is left before drawing. gnd_control runs after txy_active is
                        // cleared, so the marker takes its normal-mode position.
                        if (txy_active)
                        {
                            txy_active = false;      
                            time_center.SetActive(true);
                            gnd_control(yoffest);
                            gnd_rotation();
                        }
                        // Channel 1 is rebuilt with drawsquare only for hboxing 2. For hboxing 1
                        // or 3 its line is just destroyed, and any other value leaves it
                        // untouched.
                        if (tl_active){ 
                          switch (hboxing){ 
                            case 1:
                            case 3:
                                    VectorLine.Destroy(ref line);
                                    break;
                             case 2:
                                    if (RedrawCh1) { 
                                    VectorLine.Destroy(ref line);       
                                    drawsquare();
                                    RedrawCh1 = false;
                                    }
                                    break;                     
                         }                   
                        }
                        // rc_type 1 draws channel 2 with drawRC3 and rc_type 2 with drawRC4. Each
                        // flag is cleared only by the branch that drew its channel, so a flag for
                        // a channel that was not drawn stays set.
                        if (tl1_active && rc_type == 1 && RedrawCh2) { 
                          VectorLine.Destroy(ref line1);
                          drawRC3();
                          RedrawCh2 = false;
                        }
                        if (tl1_active && rc_type == 2 && RedrawCh2) { 
                          VectorLine.Destroy(ref line1);                              
                          drawRC4();
                          RedrawCh2 = false;
                        }
                       }else{
                        if(tl_active)
                        {
                            VectorLine.Destroy(ref line);
                            drawgnd1();
                        }
                        if(tl1_active)
                        {
                            VectorLine.Destroy(ref line1);
                            drawgnd2();
                        }
                        RedrawCh1 = false;
                        RedrawCh2 = false;}

                    }
                }
            }
        }
        //电源开关关闭
        if (ScopeOn == false)
        {
            // This check runs last, so once ScopeOn is false any trace is removed, including in
            // the call that turned the scope off.
            VectorLine.Destroy(ref line);
            VectorLine.Destroy(ref line1);
        }
    }

    /// <summary>
    /// Ground1Object's Z rotation is 180 in XY mode and 90 otherwise, so callers must update
    /// txy_active before calling this.
    /// </summary>
    private void gnd_rotation() {
        if (txy_active)
        {
            Ground1Object.transform.localRotation = Quaternion.Euler(180, 180, 180);
        }
        else Ground1Object.transform.localRotation = Quaternion.Euler(180, 180, 90);
    }

    /// <summary>
    /// In XY mode the offset moves the marker along X, subtracted from -0.8358 at height 1.1446.
    /// Otherwise it moves along Y from 1.0900. For example, an offset of 0.0072 gives Y 1.0972 in
    /// normal mode.
    /// </summary>
    private void gnd_control(float gan_posxoffset)
    {
        if (txy_active)
        {
            Ground1Object.transform.localPosition = new Vector3(-0.8358f- gan_posxoffset, 1.1446f, 0.3733f);
        }
        else Ground1Object.transform.localPosition = new Vector3(-0.7424f, 1.0900f + gan_posxoffset, 0.3733f);
    }

    /// <summary>
    /// Ground2Object only moves along Y and has no XY variant. Eight steps of 0.0072 from zero
    /// reach 0.0576, which gives Y 1.1476.
    /// </summary>
    private void gnd1_control(float gan1_posxoffset)
    {
        Ground2Object.transform.localPosition = new Vector3(-0.7424f, 1.0900f + gan1_posxoffset, 0.3733f);
    }

    private void time_pos_control(float posoffset)
    {

        //Custom position
        if (posoffset < -0.0925)
        {
            time_center.transform.localPosition = new Vector3(-0.9283f, 1.1446f, 0.3733f);
        }
        if (posoffset > 0.0925)
        {
            time_center.transform.localPosition = new Vector3(-0.7433f, 1.1446f, 0.3733f);
        }
        if (posoffset > -0.0925 && posoffset < 0.0925)
        {
            time_center.transform.localPosition = new Vector3(-0.8358f + posoffset, 1.1446f, 0.3733f);
        }
        // The time offset readout is set to a fixed text whatever posoffset is.
        time_offest.text = "000.0000us";
    }

    private void trigger_pos_control(float tripos)
    {

        //Custom position
        if (tripos < -0.0576)
        {
            trigger_center.transform.localPosition = new Vector3(-0.9256f, 1.0360f, 0.3733f);
            trigger_center.transform.localRotation = Quaternion.Euler(-180, 0, 90); 
        }
        if (tripos > 0.0576)
        {
            trigger_center.transform.localPosition = new Vector3(-0.9256f, 1.4460f, 0.3733f);
            trigger_center.transform.localRotation = Quaternion.Euler(-180, 0, -90);
        }
        if (tripos > -0.0576 && tripos < 0.0576)
        {
            trigger_center.transform.localPosition = new Vector3(-0.9256f, 1.0900f + tripos, 0.3733f);
            trigger_center.transform.localRotation = Quaternion.Euler(-180, 0, 0);
            trigger_line.SetActive(true);
        }
        // The readout divides the offset by 0.014 and then by twice channel 1's A_coefficient. For
        // example, tripos 0.014 with A_coefficient 0.5 gives 1 / 1 = 1, shown as "1mV". The
        // absolute value picks the unit, so -2000 shows as "-2V".
        float trigVoltage = tripos / 0.014f;
        trigVoltage /= (A_coefficient[VoltExponent] * 2);
        print(trigVoltage);
        if (Mathf.Abs(trigVoltage) < 1000)
        {
            trig_voltage.GetComponent<Text>().text = trigVoltage + "mV";
        }
        if (Mathf.Abs(trigVoltage) >= 1000)
        {
            trig_voltage.GetComponent<Text>().text = trigVoltage / 1000 + "V";
        }
        // Each call starts a new timer. Only the most recent one hides trigger_line.
        StartCoroutine(TriggerLineTimer(++trigline_timer));
    }

    /// <summary>
    /// Counts trigger_pos_control calls, and a hide timer acts only if no later call has changed
    /// it.
    /// </summary>
    private int trigline_timer = 0;

    /// <summary>
    /// Repeated calls keep restarting the wait, so trigger_line stays visible until one second
    /// after the last call.
    /// </summary>
    IEnumerator TriggerLineTimer(int timer_id)
    {
        yield return new WaitForSeconds(1f);
        if (timer_id == trigline_timer)
        {
            trigger_line.SetActive(false);
        }
    }

    /// <summary>
    /// tscanshu handles the autoset, trigger, position and scale keys. TurnClockwise and
    /// TurnAnticlockwise select the turn direction. Every handler clears banji, so only one of them
    /// acts on each press.
    /// </summary>
    private void tscanshu() {
        //自动设置
        if (tsautoset && banji) {
            // Autoset needs banji. It resets gains and offsets, enables both channels in cd_type 1
            // and 2, recentres the ground and time markers, and ends with h_convert_s. The unit
            // labels come from res_i_f and res_i_v, while FreqExponent and VoltExponent are left
            // unchanged.
            Amplitude = 1;
            Amplitude2 = 1;
            AngularFreq = 1;
            xoffest = 0;
            yoffest = 0;
            yoffest1 = 0;
            banji = false;
            RedrawCh1 = true;
            RedrawCh2 = true;
            tl_active = true;
            gnd_control(yoffest);
            gnd1_control(yoffest1);
            time_pos_control(xoffest);
            if (cd_type == 2 || cd_type == 1)
            {
                tl1_active = true;
                StdTimeUnit3.GetComponent<Text>().text = TimeUnits[res_i_f];
                StdVoltUnit31.GetComponent<Text>().text = VoltUnits[res_i_v];
                StdVoltUnit32.GetComponent<Text>().text = VoltUnits[res_i_v];
            }
            
            h_convert_s();         
        }
        // Trigger steps are 0.0014 each way, and stepping stops once past 0.0548 or -0.0562, so
        // the offset stays between about -0.0576 and 0.0562. Each step moves the readout by 0.1 /
        // (2 * A_coefficient), for example 1 with A_coefficient 0.05. trigger_pos_control runs on
        // every input, even at a limit.
        if (tstriggerpos &&banji && TurnClockwise) {        
            banji = false;
            if (trigoffest < 0.0548) { 
            trigoffest+=0.0014f;          
            }
            trigger_pos_control(trigoffest);
        }
        if (tstriggerpos && banji && TurnAnticlockwise)
        {            
            banji = false;
            if (trigoffest > -0.0562)
            {
                trigoffest -= 0.0014f; 
            }
            trigger_pos_control(trigoffest);
        }

        // Horizontal position moves in 0.00185 steps within ±0.0925, which is fifty steps from the
        // centre to either end. Here the anticlockwise turn increases xoffest. Only enabled
        // channels are queued for redraw, and time_pos_control runs even when the limit blocks the
        // step.
        if (banji && tsleftright && TurnAnticlockwise) {
            banji = false;
            if (xoffest < 0.0925 ) { 
            xoffest += 0.00185f;           
                if(tl_active){RedrawCh1=true;}
                if(tl1_active){RedrawCh2=true;}

            }
            time_pos_control(xoffest);
        }
        if (tsleftright  && banji && TurnClockwise) {
            banji = false;
            if (xoffest > -0.0925) { 
            xoffest -= 0.00185f;            
                if(tl_active){RedrawCh1=true;}
                if(tl1_active){RedrawCh2=true;}             
            }
            time_pos_control(xoffest);
        }
        // Vertical offsets move in 0.0072 steps within ±0.0576, eight steps from the centre to
        // either end. tsupdown moves channel 1 through yoffest and gnd_control, and tsupdown1
        // moves channel 2 through yoffest1 and gnd1_control. The clockwise turn raises the offset.
        if (banji && tsupdown && TurnClockwise) {
            banji = false;
            if (yoffest < 0.0576) { 
                yoffest += 0.0072f;
                gnd_control(yoffest); 
                if (tl_active){
                RedrawCh1 = true;
                }            
            }
        }
        if (banji && tsupdown1 && TurnClockwise)//纵向移动
        {
            banji = false;
            if (yoffest1 < 0.0576)
            {
                yoffest1 += 0.0072f;
                gnd1_control(yoffest1);
                if (tl1_active)
                {
                    RedrawCh2 = true;
                }
            }
        }
        // The anticlockwise handlers lower the same offsets and queue a redraw only for the
        // channel they move, and only while it is enabled.
        if (tsupdown && banji && TurnAnticlockwise) {
            banji = false;
            if (yoffest > -0.0576) { 
            yoffest -= 0.0072f;
            gnd_control(yoffest);   
                if (tl_active){
                RedrawCh1 = true;
                }        
            }
        }
        if (tsupdown1 && banji && TurnAnticlockwise)//纵向移动2
        {
            banji = false;
            if (yoffest1 > -0.0576)
            {
                yoffest1 -= 0.0072f;
                gnd1_control(yoffest1);
                if (tl1_active)
                {
                    RedrawCh2 = true;
                }
            }
        }
        if (banji && tsvscale && TurnClockwise) {
            // Channel 1's volt/div index is kept within 0 to 12. trigoffest is rescaled by the
            // ratio of the new A_coefficient to the old one, so the trigger stays at the same
            // voltage after the scale change, and the marker is moved to match.
            if (VoltExponent > 0&&tl_active) { 
                VoltExponent--;RedrawCh1=true;
                // For example, trigoffest 0.014 with A_coefficient going from 0.2 to 0.1 becomes
                // 0.007.
                trigoffest = trigoffest*A_coefficient[VoltExponent]/A_coefficient[VoltExponent + 1];//调整线
                trigger_pos_control(trigoffest);
            }
            // banji is cleared and both labels are rewritten even when the index is at its limit
            // or channel 1 is off, so the input is always consumed.
            banji = false;
            StdVoltUnit1.GetComponent<Text>().text = VoltUnits[VoltExponent];
            StdVoltUnit31.GetComponent<Text>().text = VoltUnits[VoltExponent];
        }
        // Channel 2's vertical scale uses circle_v over 0 to 12 and changes only while channel 2
        // is on. No trigger rescale happens here, because the trigger readout depends only on
        // VoltExponent.
        if (banji && tsvscale1 && TurnClockwise)//电压微调
        {
            if (circle_v > 0 && tl1_active) { circle_v--; RedrawCh2=true; }
            banji = false;
            StdVoltUnit2.GetComponent<Text>().text = VoltUnits[circle_v];
            StdVoltUnit32.GetComponent<Text>().text = VoltUnits[circle_v];
        }
        if (tsvscale && banji && TurnAnticlockwise) {
            if (VoltExponent < 12&&tl_active) { 
                VoltExponent++;RedrawCh1=true;
                trigoffest = trigoffest*A_coefficient[VoltExponent]/A_coefficient[VoltExponent - 1];//调整线
                trigger_pos_control(trigoffest);
            }
            banji = false;

            StdVoltUnit1.GetComponent<Text>().text = VoltUnits[VoltExponent];
            StdVoltUnit31.GetComponent<Text>().text = VoltUnits[VoltExponent];
        }
        if (tsvscale1 && banji && TurnAnticlockwise)
        {
            if (circle_v < 12 && tl1_active) { circle_v++; RedrawCh2=true;}
            banji = false;
            StdVoltUnit2.GetComponent<Text>().text = VoltUnits[circle_v];
            StdVoltUnit32.GetComponent<Text>().text = VoltUnits[circle_v];
        }
        // The time index FreqExponent runs from 0 to 24 and changes only if some channel is on.
        // xoffest is rescaled by the W_coefficient ratio, so 0.01 with W going from 10 to 20
        // becomes 0.02. The rescaled xoffest is not clamped, and time_pos_control pins only the
        // marker.
        if (banji && tstscale && TurnClockwise) {
            if (FreqExponent < 24){
                if (tl1_active||tl_active){ 
                    FreqExponent++;
                        if(tl_active){RedrawCh1=true;}
                        if(tl1_active){RedrawCh2=true;}
                    xoffest = xoffest * W_coefficient[FreqExponent] / W_coefficient[FreqExponent - 1];

                }
            }     
            time_pos_control(xoffest);
            banji = false;
            // All three time labels are rewritten on every such input, even when the index did not
            // move.
            StdTimeUnit1.GetComponent<Text>().text = TimeUnits[FreqExponent];
            StdTimeUnit2.GetComponent<Text>().text = TimeUnits[FreqExponent];
            StdTimeUnit3.GetComponent<Text>().text = TimeUnits[FreqExponent];
        }
        if (tstscale && banji && TurnAnticlockwise) {

            if (FreqExponent > 0){
                if (tl1_active||tl_active){
                    FreqExponent--;
                        if(tl_active){RedrawCh1=true;}
                        if(tl1_active){RedrawCh2=true;}
                    xoffest = xoffest * W_coefficient[FreqExponent] / W_coefficient[FreqExponent + 1];
                }
            }          
            time_pos_control(xoffest);
            banji = false;
            StdTimeUnit1.GetComponent<Text>().text = TimeUnits[FreqExponent];
            StdTimeUnit2.GetComponent<Text>().text = TimeUnits[FreqExponent];
            StdTimeUnit3.GetComponent<Text>().text = TimeUnits[FreqExponent];
            
        }


    }

   
}
