/*
 * Simulates a bench for measuring a cell. A six-dial resistance box sets LoadResistance, a dual DC
 * supply has V1/V2 voltage and A1/A2 current setpoints and an output switch, and a
 * voltmeter/ammeter pair shows readings in four measurement modes. testthree runs set_r,
 * test3_changetype and dcsfunction in that order; each reacts to the one-shot press flag banji,
 * and most of them clear it once they act. Any change sets trigger_ytomul, so the readouts for the
 * current test3_type are recomputed once and the flag is cleared. hanguanji and shiguanji power
 * off the signal generator and the oscilloscope, and both reset the shared Amplitude, AngularFreq
 * and offset fields.
 */
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;

public partial class CircuitLabController : MonoBehaviour
{
	/// <summary>
	/// Handles one pass of bench input and then refreshes the meters. Readouts are rebuilt only
	/// while trigger_ytomul is set, so an unchanged bench leaves the displayed text as it is. Modes
	/// 1 and 2 also need tbvon, while modes 3 and 4 do not.
	/// </summary>
	void testthree()
    {
        //通过确认Dial10k等参数的值在不同情况的值确定最终LoadResistance的值  Dial10k等只是一个现象，LoadResistance=10k+--+..其中10k,1k.100.等是通过下述角度操作所出现的现象
        set_r();//设定外电阻
       
        test3_changetype();//设定测量方式 

       

        dcsfunction();//电源输出值设置函数
        // Each mode has two branches. With the output active it computes the readings; with the
        // output off but a refresh pending it shows zeros. Both branches clear trigger_ytomul.
        switch (test3_type)
        {
            case 1:
                

                if (tbvon == true && trigger_ytomul == true && ty_active == true)
                {
              
                    // Mode 1 is the direct method: the voltmeter reads the cell's EMF, a fixed
                    // fraction of V1. For example, V1Setpoint 10 gives 9.073587.
                    yv1_output = 0.9073587f * V1Setpoint;
                 
                    // There are three voltage ranges. At 4 or more the reading uses two integer
                    // digits, from 0.4 up to 4 it uses four decimals, and below 0.4 it is shown in
                    // thousandths.
                    if (yv1_output >= 4f)
                    {

                        VoltLed.GetComponent<Renderer>().material = Material40V;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("00.000") + "";
                    }
                    else if (0.4f <= yv1_output)
                    {
                        VoltLed.GetComponent<Renderer>().material = VoltMaterial;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("0.0000") + "";
                    }
                    else
                    {
                        VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;
                        // The value is scaled only for the text and then divided back, so the
                        // current below is still worked out from volts. For example, 0.25 is shown
                        // as "250.00" and yv1_output is returned to 0.25.
                        yv1_output = yv1_output * 1000f;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("000.00") + "";
                        yv1_output = yv1_output / 1000f;
                    }
                    // The current is the voltage over a fixed 10000. For example, 9.073587 gives
                    // 0.000907…, which is below 0.4, so it is shown ×1000 as "000.91".
                    yA1_output = yv1_output / 10000;
                    if (yA1_output >= 0.4f)
                    {
                        CurrentLed.GetComponent<Renderer>().material = CurrentMaterial;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("0.0000") + "";
                    }
                    else
                    {
                        CurrentLed.GetComponent<Renderer>().material = LowCurrentMaterial;
						yA1_output = yA1_output * 1000f;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("000.00") + "";
                    }

                    // Clearing the flag here makes the next block, which needs trigger_ytomul,
                    // skip in the same pass.
                    trigger_ytomul = false;
                }
                if (ty_active == false && tbvon == true && trigger_ytomul == true)
                {
                    VoltDisplay.GetComponent<Text>().text = "0.0000";
                    VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;

                    bAshow.GetComponent<Text>().text = "0.0000";
                    CurrentLed.GetComponent<Renderer>().material = LowCurrentMaterial;
                    trigger_ytomul = false;
                }
                break;
            case 2:
                if (tbvon == true && trigger_ytomul == true && ty_active == true)
                {
                   
                    // Mode 2 is the null method. The first readout shows the difference between
                    // V1/1.1 and V2, which reaches zero when V2 balances the scaled V1. For
                    // example, V1 11 and V2 9 give 1 → "1.0000". A negative difference falls into
                    // the lowest range.
                    yA1_output = (1f/1.1f)*V1Setpoint - V2Setpoint;
                    if (yA1_output >= 4f)
					{
						CurrentLed.GetComponent<Renderer>().material = Material40V;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("00.000") + "";
					}
					else if (0.4f <= yA1_output)
					{
						CurrentLed.GetComponent<Renderer>().material = VoltMaterial;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("0.0000") + "";
					}
					else
					{
						CurrentLed.GetComponent<Renderer>().material = LowVoltMaterial;
						yA1_output = yA1_output * 1000f;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("000.00") + "";
					}




					// In this mode the voltmeter shows the V2 setpoint itself.
					yv1_output =V2Setpoint;
                    if (yv1_output >= 4f)
					{

						VoltLed.GetComponent<Renderer>().material = Material40V;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("00.000") + "";
					}
					else if (0.4f < yv1_output)
					{
						VoltLed.GetComponent<Renderer>().material = VoltMaterial;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("0.0000") + "";
					}
					else
					{
						VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;
						yv1_output = yv1_output * 1000f;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("000.00") + "";
					}

					trigger_ytomul = false;
                }
                if (ty_active == false && tbvon == true && trigger_ytomul == true)
                {
                    VoltDisplay.GetComponent<Text>().text = "0.0000";
                    VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;

                    bAshow.GetComponent<Text>().text = "0.0000";
                    CurrentLed.GetComponent<Renderer>().material = LowVoltMaterial;
                    trigger_ytomul = false;
                }

                break;
            case 3:
                if (trigger_ytomul==true && ty_active==true)
                {
                    // Mode 3 is the short-circuit current: a fixed multiple of V1, with no load
                    // involved.
                    yA1_output = 47.6191f*V1Setpoint;
                    // Values under 400 are shown as they are; larger ones are divided by 1000. For
                    // example, V1 5 gives 238.0955 → "238.10", and V1 10 gives 476.191 → "0.4762".
                    if(yA1_output<400)
					{
						CurrentLed.GetComponent<Renderer>().material = LowCurrentMaterial;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("000.00") + "";
					}
					else
					{
						CurrentLed.GetComponent<Renderer>().material = CurrentMaterial;
                        yA1_output = yA1_output / 1000f;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("0.0000") + "";
					}
                    // A shorted cell has no terminal voltage, so the voltmeter is forced to zero.
                    yv1_output = 0;
                    VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;
                    VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("000.00") + "";
                    trigger_ytomul = false;
                    
                }
                if (ty_active == false  && trigger_ytomul == true)
                {
                	bAshow.GetComponent<Text>().text = "0.0000";
                    CurrentLed.GetComponent<Renderer>().material = LowCurrentMaterial;

                    VoltDisplay.GetComponent<Text>().text = "0.0000";
                    VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;
                    trigger_ytomul = false;
                }

                break;
            case 4:
                //伏安法测电池内阻在电池内阻-外阻并非很大-否则因为电压计读数的可能产生的误差较大
                if (trigger_ytomul == true && ty_active == true)
                {
                    // The battery's EMF, the same scaled supply value as in mode 1.
                    float emf = 0.9073587f * V1Setpoint;
                    // The total resistance is BaseResistance in series with LoadResistance in
                    // parallel with a fixed 10000. For example, LoadResistance 10000 makes the
                    // parallel part 5000. When the parallel part is 0 (mode 3 zeroed the load) and
                    // BaseResistance is 0, the float division below gives infinity or NaN rather
                    // than throwing.
                    float r = BaseResistance + 10000*LoadResistance/(10000+LoadResistance);
                    // The current is EMF over total resistance. Supposing BaseResistance 1, V1 10
                    // and LoadResistance 10000, the current is 9.0736/5001 ≈ 0.0018144, shown
                    // ×1000 as "001.81".
                    yA1_output = emf/r;
                    if (yA1_output < 0.4f)
					{
						CurrentLed.GetComponent<Renderer>().material = LowCurrentMaterial;
                        yA1_output = yA1_output * 1000f;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("000.00") + "";
					}
					else
					{
						CurrentLed.GetComponent<Renderer>().material = CurrentMaterial;
						bAshow.GetComponent<Text>().text = yA1_output.ToString("0.0000") + "";
					}

                    // Terminal voltage across the parallel part, emf × (r − BaseResistance) / r, a
                    // voltage-divider share of emf.
                    yv1_output = emf * (r-BaseResistance) / r;
                    // In the same example the terminal voltage is 9.0736×5000/5001 ≈ 9.0718, which
                    // lands in the top range as "09.072".
                    if (yv1_output >= 4f)
					{
						VoltLed.GetComponent<Renderer>().material = Material40V;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("00.000") + "";
					}
					else if (0.4f <= yv1_output)
					{
						VoltLed.GetComponent<Renderer>().material = VoltMaterial;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("0.0000") + "";
					}
					else
					{
						VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;
						yv1_output = yv1_output * 1000f;
						VoltDisplay.GetComponent<Text>().text = yv1_output.ToString("000.00") + "";
					}
                    
                    trigger_ytomul = false;
                }
                if (ty_active == false  && trigger_ytomul == true)
                {
                    bAshow.GetComponent<Text>().text = "0.0000";
                    CurrentLed.GetComponent<Renderer>().material = LowCurrentMaterial;

                    VoltDisplay.GetComponent<Text>().text = "0.0000";
                    VoltLed.GetComponent<Renderer>().material = LowVoltMaterial;
                    trigger_ytomul = false;
                } 

                break;
        }
    }


    /// <summary>
    /// On a mode-button press, steps test3_type through 1→2→3→4→1. It updates the mode label, the
    /// visible wires and the knob angle, and requests a readout refresh.
    /// </summary>
    void test3_changetype()
    {
        // This handler does not clear banji, so dcsfunction, which runs after it in testthree, can
        // still see the same press.
        if (banji == true && tbuttone == true)
        {
            trigger_ytomul = true;
            test3_type += 1;
			if (test3_type > 4)
				test3_type = 1;

			switch (test3_type)
			{
				case 1:
					rc1_logo.GetComponent<Text>().text = "直测法";
					test3_line1black.SetActive(false);
					test3_line1red.SetActive(false);
					test3_line2red1.SetActive(true);
					test3_line2red2.SetActive(false);
					test3_line4black.SetActive(false);
					test3_line4red.SetActive(false);
					// The knob sits at z 70 in modes 1, 3 and 4 and at z 90 in mode 2.
					bAbutton.transform.localRotation = Quaternion.Euler(0, 90, 70);
					break;
				case 2:
					rc1_logo.GetComponent<Text>().text = "零示法";
					test3_line1black.SetActive(true);
					test3_line1red.SetActive(true);
					test3_line2red1.SetActive(false);
					test3_line2red2.SetActive(true);
					test3_line4black.SetActive(false);
					test3_line4red.SetActive(false);
					bAbutton.transform.localRotation = Quaternion.Euler(0, 90, 90);
					break;
				case 3:
					rc1_logo.GetComponent<Text>().text = "短路电流";
					test3_line1black.SetActive(false);
					test3_line1red.SetActive(false);
					test3_line2red1.SetActive(true);
					test3_line2red2.SetActive(false);
					test3_line4black.SetActive(true);
					test3_line4red.SetActive(true);
					bAbutton.transform.localRotation = Quaternion.Euler(0, 90, 70);
                    // The short circuit zeroes the load and returns the two highest dials to rest.
                    // Digit100 down to Digit01 keep their values, so mode 4 later rebuilds the
                    // load from those alone.
                    LoadResistance = 0;
                    Digit10k = 0;
                    Digit1k = 0;
                    Dial10k.transform.localRotation = Quaternion.Euler(0, 0, -1.979f);
                    Dial1k.transform.localRotation = Quaternion.Euler(0, 0, -1.979f);
                    break;
				case 4:
					rc1_logo.GetComponent<Text>().text = "伏安法";
					test3_line1black.SetActive(false);
					test3_line1red.SetActive(false);
					test3_line2red1.SetActive(true);
					test3_line2red2.SetActive(false);
					test3_line4black.SetActive(true);
					test3_line4red.SetActive(true);
					bAbutton.transform.localRotation = Quaternion.Euler(0, 90, 70);
                    // Leaving short-circuit mode takes the load back from the dials.
                    LoadResistance = 10f * Digit10k + Digit1k + 0.1f * Digit100 + 0.01f * Digit10 + 0.001f * Digit1 + 0.0001f * Digit01;
					break;
				default:
					break;
			}
        }
    }

    /// <summary>
    /// Steps the selected decade dial up or down, wrapping 0–9, and rebuilds LoadResistance from
    /// all six digits. In mode 3 the dials are locked.
    /// </summary>
    void set_r()
    {

		if (test3_type != 3)
		{
			// Setting banji false inside a block stops every later dial block from acting, so one
			// press moves only the first selected dial in the order 10k, 1k, 100, 10, 1, 01.
			if (banji == true && Dial10kSelected == true)
			{
				if (turn_up == true || adjust_small == true)
				{
					banji = false;
					if (turn_up == true)
					{
						// 9 wraps to 0 and 0 wraps to 9. Each step rotates the dial 36°, so ten
						// steps make a full turn.
						if (Digit10k < 9)
						{
							Digit10k = Digit10k + 1;
						}
						else
							Digit10k = 0;
						Dial10k.transform.Rotate(0, 0, 36);
                    }
                    // If turn_up and adjust_small are both set, both branches run, and the digit
                    // and the rotation cancel out.
                    if (adjust_small == true)
                    {

                        if (Digit10k > 0)
                        {
                            Digit10k = Digit10k - 1;
                        }
                        else
                            Digit10k = 9;
                        Dial10k.transform.Rotate(0, 0, -36);
						
					}
                    // Digit10k counts tens and Digit01 ten-thousandths. For example, digits 1, 2,
                    // 3, 0, 0, 0 give 10+2+0.3 = 12.3.
                    LoadResistance = 10f * Digit10k + Digit1k + 0.1f * Digit100 + 0.01f * Digit10 + 0.001f * Digit1 + 0.0001f * Digit01;
                    trigger_ytomul = true;
				}
			}
			if (banji == true && Dial1kSelected == true)
			{
				if (turn_up == true || adjust_small == true)
				{
					banji = false;
					if (turn_up == true)
					{
						if (Digit1k < 9)
						{
							Digit1k = Digit1k + 1;
						}
						else
							Digit1k = 0;
						Dial1k.transform.Rotate(0, 0, 36);
					}
					if (adjust_small == true)
					{

						if (Digit1k > 0)
						{
							Digit1k = Digit1k - 1;
						}
						else
							Digit1k = 9;
						Dial1k.transform.Rotate(0, 0, -36);
					}
                    LoadResistance = 10f * Digit10k + Digit1k + 0.1f * Digit100 + 0.01f * Digit10 + 0.001f * Digit1 + 0.0001f * Digit01;
                    trigger_ytomul = true;
                }
			}

			if (banji == true && Dial100Selected == true)
			{
				if (turn_up == true || adjust_small == true)
				{
					banji = false;
					if (turn_up == true)
					{
						if (Digit100 < 9)
						{
							Digit100 = Digit100 + 1;
						}
						else
							Digit100 = 0;
						Dial100.transform.Rotate(0, 0, 36);
                    }
                    if (adjust_small == true)
                    {

                        if (Digit100 > 0)
                        {
                            Digit100 = Digit100 - 1;
                        }
                        else
                            Digit100 = 9;
                        Dial100.transform.Rotate(0, 0, -36);
						
					}
                    LoadResistance = 10f * Digit10k + Digit1k + 0.1f * Digit100 + 0.01f * Digit10 + 0.001f * Digit1 + 0.0001f * Digit01;
                    trigger_ytomul = true;
                }
			}

			if (banji == true && Dial10Selected == true)
			{
				if (turn_up == true || adjust_small == true)
				{
					banji = false;
					if (turn_up == true)
					{
						if (Digit10 < 9)
						{
							Digit10 = Digit10 + 1;
						}
						else
							Digit10 = 0;
						Dial10.transform.Rotate(0, 0, 36);
                    }
                    if (adjust_small == true)
                    {

                        if (Digit10 > 0)
                        {
                            Digit10 = Digit10 - 1;
                        }
                        else
                            Digit10 = 9;
                        Dial10.transform.Rotate(0, 0, -36);
						
					}
                    LoadResistance = 10f * Digit10k + Digit1k + 0.1f * Digit100 + 0.01f * Digit10 + 0.001f * Digit1 + 0.0001f * Digit01;
                    trigger_ytomul = true;
                }
			}

			if (banji == true && Dial1Selected == true)
			{
				if (turn_up == true || adjust_small == true)
				{
					banji = false;
					if (turn_up == true)
					{
						if (Digit1 < 9)
						{
							Digit1 = Digit1 + 1;
						}
						else
							Digit1 = 0;
						Dial1.transform.Rotate(0, 0, 36);
                    }
                    if (adjust_small == true)
                    {

                        if (Digit1 > 0)
                        {
                            Digit1 = Digit1 - 1;
                        }
                        else
                            Digit1 = 9;
                        Dial1.transform.Rotate(0, 0, -36);
						
					}
                    LoadResistance = 10f * Digit10k + Digit1k + 0.1f * Digit100 + 0.01f * Digit10 + 0.001f * Digit1 + 0.0001f * Digit01;
                    trigger_ytomul = true;
                }
			}

			if (banji == true && Dial01Selected == true)
			{
				if (turn_up == true || adjust_small == true)
				{
					banji = false;
					if (turn_up == true)
					{
						if (Digit01 < 9)
						{
							Digit01 = Digit01 + 1;
						}
						else
							Digit01 = 0;
						Dial01.transform.Rotate(0, 0, 36);
                    }
                    if (adjust_small == true)
                    {

                        if (Digit01 > 0)
                        {
                            Digit01 = Digit01 - 1;
                        }
                        else
                            Digit01 = 9;
                        Dial01.transform.Rotate(0, 0, -36);
						
					}
                    LoadResistance = 10f * Digit10k + Digit1k + 0.1f * Digit100 + 0.01f * Digit10 + 0.001f * Digit1 + 0.0001f * Digit01;
                    trigger_ytomul = true;
                }

			}

			// This runs on every pass outside mode 3, not only after a change. It shows
			// LoadResistance ×1000 with an Ω suffix, so 12.3 is shown from 12300.
			duanzuxiangtext.GetComponent<Text>().text = (LoadResistance * 1000f).ToString("00000 .0") + "Ω";
		}
    }
    /// <summary>
    /// Drives the DC supply: the power toggle, the output toggle, and adjustment of the setpoints.
    /// Each action consumes banji, so a press triggers at most one of them.
    /// </summary>
    void dcsfunction()
    {
        // Power-on clears banji before the power-off check below, so the same press cannot switch
        // the supply straight back off. Both directions leave the output inactive.
        if (banji == true && tykaiguan==true && DcSourceOn == false)
        {
			Debug.Log("lumoqqq");
            yscreen.SetActive(true);
            DcSourceOn = true;
            ty_active=false;
            banji = false;
            trigger_ytomul=true;


        }
        if (banji == true && tykaiguan==true && DcSourceOn == true)
        {
			Debug.Log("kxqqqq");
            yscreen.SetActive(false);
            DcSourceOn = false;
            banji = false;
            ty_active=false;
            trigger_ytomul=true;
            ylightoutput.GetComponent<Renderer>().material=myseries;
            V1Lamp.GetComponent<Renderer>().material=myseries;
            V2Lamp.GetComponent<Renderer>().material=myseries;
        }
        // Setpoint presses are ignored while the supply is off.
        if (DcSourceOn == true)
        {
            // The if/else-if together with clearing banji makes one press toggle the output
            // exactly once.
            if (banji == true && tyoutput == true && ty_active == false)
            {
                ty_active = true;
                banji = false;
                trigger_ytomul=true;
                
                ylightoutput.GetComponent<Renderer>().material=faliang;
                V1Lamp.GetComponent<Renderer>().material=faliang;
                V2Lamp.GetComponent<Renderer>().material=faliang;
                
                yA1show.text="0.00";
                yA2show.text="0.00";
            }
            else if (banji == true && tyoutput == true && ty_active == true)
            {
                ty_active = false;
                trigger_ytomul=true;
                banji = false;
                
                ylightoutput.GetComponent<Renderer>().material=myseries;
                V1Lamp.GetComponent<Renderer>().material=myseries;
                V2Lamp.GetComponent<Renderer>().material=myseries;
                
                // When the output is switched off, the current fields go back to showing the
                // stored A1/A2 limits.
                yA1show.GetComponent<Text>().text = A1Setpoint.ToString("0.00");
                yA2show.GetComponent<Text>().text = A2Setpoint.ToString("0.00");
            }
            if (banji == true && turn_up==true && tyv1adjust == true)
            {
				Debug.Log("lumokx");
				// Shift selects the fine step. The result is clamped to 0–30. For example, 29.5
				// plus a step of 1 becomes 30.0.
				if (shift==false)
				{
				V1Setpoint += PowerSource_norm_step;
				}
				else
				{
					V1Setpoint += PowerSource_small_step;
				}
				if (V1Setpoint > 30f)
				{
					V1Setpoint = 30f;
				}
					yv1show.GetComponent<Text>().text = V1Setpoint.ToString("00.0") + "";
					banji = false;
					trigger_ytomul = true;

            }
			if (banji == true && adjust_small == true && tyv1adjust == true)
			{
				
					if (shift == false)
					{
						V1Setpoint -= PowerSource_norm_step;
					}
					else
					{
						V1Setpoint -= PowerSource_small_step;
					}
					if (V1Setpoint < 0f)
					{
						V1Setpoint = 0f;
					}
					yv1show.GetComponent<Text>().text = V1Setpoint.ToString("00.0") + "";
					banji = false;
					trigger_ytomul = true;


			}
			if (banji == true && turn_up == true && tyv2adjust == true)
			{
				if (shift == false)
				{
					V2Setpoint += PowerSource_norm_step;
				}
				else
				{
					V2Setpoint += PowerSource_small_step;
				}
				if (V2Setpoint > 30f)
				{
					V2Setpoint = 30f;
				}
				yv2show.GetComponent<Text>().text = V2Setpoint.ToString("00.0") + "";
				banji = false;
				trigger_ytomul = true;
			}
			if (banji == true && adjust_small == true && tyv2adjust == true)
			{

				if (shift == false)
				{
					V2Setpoint -= PowerSource_norm_step;
				}
				else
				{
					V2Setpoint -= PowerSource_small_step;
				}
				if (V2Setpoint < 0f)
				{
					V2Setpoint = 0f;
				}
				yv2show.GetComponent<Text>().text = V2Setpoint.ToString("00.0") + "";
				banji = false;
				trigger_ytomul = true;


			}


			// While the output is active, the A1/A2 fields are forced to "0.00" on every pass and
			// cannot be adjusted.
			if (ty_active == true)
            {
                yA1show.text = "0.00";
            }
            else
            {
                if (banji == true && turn_up == true && tyA1adjust == true)
                {
					if (shift == false)
					{
						// Current limits move by a tenth of the voltage step and are clamped to
						// 0–3. They do not set trigger_ytomul, because none of the readouts above
						// use them.
						A1Setpoint += PowerSource_norm_step*0.1f;
					}
					else
					{
						A1Setpoint += PowerSource_small_step*0.1f;
					}
					if (A1Setpoint > 3f)
					{
						A1Setpoint = 3f;
					}
						yA1show.GetComponent<Text>().text = A1Setpoint.ToString("0.00") + "";
						banji = false;

                }
                if (banji == true && adjust_small == true && tyA1adjust == true)
                {

						if (shift == false)
						{
							A1Setpoint -= PowerSource_norm_step*0.1f;
						}
						else
						{
							A1Setpoint -= PowerSource_small_step*0.1f;
						}
						if (A1Setpoint < 0f)
						{
							A1Setpoint = 0f;
						}
						yA1show.GetComponent<Text>().text = A1Setpoint.ToString("0.00") + "";
						banji = false;
					

				}
            }
            if (ty_active == true)
            {
                yA2show.text = "0.00";
            }
            else
            {
                if (banji == true && turn_up == true && tyA2adjust == true)
                {
					if (shift == false)
					{
						A2Setpoint += PowerSource_norm_step*0.1f;
					}
					else
					{
						A2Setpoint += PowerSource_small_step*0.1f;
					}
					if (A2Setpoint > 3f)
					{
						A2Setpoint = 3f;
					}
						yA2show.GetComponent<Text>().text = A2Setpoint.ToString("0.00") + "";
						banji = false;
                }
                if (banji == true && adjust_small == true && tyA2adjust == true)
                {

						if (shift == false)
						{
							A2Setpoint -= PowerSource_norm_step*0.1f;
						}
						else
						{
							A2Setpoint -= PowerSource_small_step*0.1f;
						}
						if (A2Setpoint < 0f)
						{
							A2Setpoint = 0f;
						}


						yA2show.GetComponent<Text>().text = A2Setpoint.ToString("0.00") + "";
						banji = false;
                }
            }
        }
    }

    /// <summary>
    /// Powers off the signal generator. It disables its output, blanks the parameter and unit text
    /// with "***", and returns waveform, frequency, offset, amplitude and duty settings to their
    /// start values. Both channels are marked for redrawing.
    /// </summary>
    void hanguanji()
    {
        hscreen.GetComponent<Renderer>().material=anjian;
		Debug.Log("关机");
		RedrawCh1 = true;
        RedrawCh2 = true;
        OutputEnabled = false;
		if (OutputEnabled == false)
		{
			thboxingshuchu = false;
			honoff.GetComponent<Renderer>().material = hmboxing;
		}
		han_canshu.GetComponent<Text>().text = "";
        han_canshu1.GetComponent<Text>().text = "";
        han_canshu2.GetComponent<Text>().text = "";
        han_canshu3.GetComponent<Text>().text = "";
        banji = false;
		hsine.GetComponent<Renderer>().material=hmboxing;
		hsquare.GetComponent<Renderer>().material=hmboxing;
		hramp.GetComponent<Renderer>().material=hmboxing;
		hpluse.GetComponent<Renderer>().material=hmboxing;
        // These amplitude, frequency and offset fields are the same ones that shiguanji resets.
        Amplitude = 1;
        Amplitude2 = 1;
		AngularFreq = 1;

		xoffest = 0;
		yoffest = 0;
		yoffest1 = 0;



		StdTimeUnit1.GetComponent<Text>().text = "***";
		StdTimeUnit2.GetComponent<Text>().text = "***";
		StdTimeUnit3.GetComponent<Text>().text = "***";

		StdVoltUnit1.GetComponent<Text>().text = "***";
		StdVoltUnit2.GetComponent<Text>().text = "***";
		StdVoltUnit31.GetComponent<Text>().text = "***";
		StdVoltUnit32.GetComponent<Text>().text = "***";

		Channel1FrequencyLabel.GetComponent<Text>().text = "***";
		Channel2FrequencyLabel.GetComponent<Text>().text = "***";
		Channel1FrequencyLabelAlt.GetComponent<Text>().text = "***";
		Channel2FrequencyLabelAlt.GetComponent<Text>().text = "***";

		Channel1VoltageLabel.GetComponent<Text>().text = "***";
		Channel2VoltageLabel.GetComponent<Text>().text = "***";
		Channel1VoltageLabelAlt.GetComponent<Text>().text = "***";
		Channel2VoltageLabelAlt.GetComponent<Text>().text = "***";

		// The selection indices return to 1, the duty cycle to 50, and rc_type to 1.
		hboxing = 1;
		FreqFactor = 1;
		FreqUnitIndex = 1;

		DcOffset = 0;
		OffsetUnitIndex = 1;

		AmplitudeValue = 1;
		AmplitudeUnitIndex = 1;

		t_value = true;
		rc_type = 1;

		DutyCycle = 50;
	}
    /// <summary>
    /// Powers off the oscilloscope. It removes both trace lines, hides all three screens and the
    /// ground markers, and resets the shared amplitude and offset fields. It then restores the unit
    /// labels for the active cd_type.
    /// </summary>
    void shiguanji()
    {
       
        sscreen.GetComponent<Renderer>().material=anjian;
        ScopeOn = false;
        VectorLine.Destroy(ref line);
        VectorLine.Destroy(ref line1);
        banji = false;
        tl1_active = false;
        tl_active = false;
        screen1.SetActive(false);
        screen2.SetActive(false);
        screen3.SetActive(false);
        sscreen_type = 0;
        screen1_danwei.SetActive(false);
        screen2_danwei.SetActive(false);
        screen3_danwei.SetActive(false);
        sshuchu2.GetComponent<Renderer>().material=smshuchu2;
 
        Amplitude = 1;
        Amplitude2 = 1;
		AngularFreq = 1;

		xoffest = 0;
		yoffest = 0;
		yoffest1 = 0;

		Ground1Object.SetActive(false);
		// The ground markers are repositioned with the offsets just zeroed, so they match the
		// reset traces when shown again.
		gnd_control(yoffest);
		Ground2Object.SetActive(false);
		gnd1_control(yoffest1);

		if (cd_type == 1)
		{
			// res_i_f and res_i_v must be valid indices into TimeUnits and VoltUnits.
			StdTimeUnit1.GetComponent<Text>().text = TimeUnits[res_i_f];

			StdVoltUnit1.GetComponent<Text>().text = VoltUnits[res_i_v];
			StdVoltUnit2.GetComponent<Text>().text = VoltUnits[res_i_v];
		}
		if (cd_type == 2)
		{
			// In the second display type, tl1_active is set again after being cleared above.
			tl1_active = true;
			StdTimeUnit3.GetComponent<Text>().text = TimeUnits[res_i_f];

			StdVoltUnit31.GetComponent<Text>().text = VoltUnits[res_i_v];
			StdVoltUnit32.GetComponent<Text>().text = VoltUnits[res_i_v];
		}
	}
}
