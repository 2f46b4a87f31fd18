/*
 * Turns the entered frequency, amplitude and DC offset into scope display settings. Each value is
 * scaled by its unit table and reduced to a mantissa below 10, with a count of how many times it
 * was divided by ten. Each mantissa then falls into one of three ranges per quantity. The matching
 * range sets SweepScale, or VerticalScale and OffsetScale, from the mantissa and writes one label
 * from TimeUnits or VoltUnits to every standard unit text. The chosen label index replaces the raw
 * count in FreqExponent and VoltExponent and is copied into the res_i and circle fields, all of
 * them fields shared with the other parts of CircuitLabController.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CircuitLabController : MonoBehaviour
{
	/// <summary>
	/// Reads the unit indices and raw settings and writes scales, labels and exponents; nothing is
	/// returned. When a value matches no range, the outputs that range would set keep the values
	/// from the previous call.
	/// </summary>
	private void h_convert_s ()
	{
		// f_value and v_value are the raw settings times the factor of the selected unit; for
		// example, a factor of 1.5 with a table entry of 1000 gives 1500.
		f_value = FreqFactor * FreqScaleTable [FreqUnitIndex];
		v_value = AmplitudeValue * VoltScaleTable [AmplitudeUnitIndex];
		// The extra amplitude conversion applies only when AmplitudeUnitIndex is 2 or more, and
		// hboxing picks the factor. A value of 1 doubles the amplitude, 2 divides it by 0.707, and
		// 3 multiplies it by 1.732 and divides by 0.707. Any other value leaves it unchanged.
		if (AmplitudeUnitIndex > 1) {
			switch (hboxing) {
			case 1:
				v_value *= 2;
				break;
			case 2:
				v_value /= 0.707f;
				break;
			case 3:				
				v_value = v_value * 1.732f / 0.707f;
				break;
            default:
                break;
			}
            
		}
		// The offset uses its own unit index and table, hsod, separate from the amplitude's.
		o_value = DcOffset * hsod[OffsetUnitIndex];
		// Both exponents are reset here because the loops below only count up from zero.
		FreqExponent = 0;
		VoltExponent = 0;
		// Divides until the mantissa is below 10, counting the decades, so 1500 becomes 1.5 with
		// FreqExponent 3. A value already below 10 leaves the exponent at 0.
		while (f_value >= 10) {
			f_value /= 10;
			FreqExponent++;
			print(FreqExponent);
		}
		// Amplitude and offset share one exponent. Both are divided together until their sum is
		// below 10, so they keep their ratio and are shown with the same unit label. For v_value
		// 30 and o_value 5, the sum of 35 gives 3 and 0.5 with VoltExponent 1.
		while (v_value + o_value >= 10) {
			v_value /= 10;
			o_value /= 10;
			VoltExponent++;
			print(v_value);
		}
		t_value = false;
		// Both cd_type 1 and 2 request a redraw of both channels; other values leave the redraw
		// flags as they are.
		if (cd_type == 1) {
			RedrawCh1 = true;
			RedrawCh2 = true;
		}

		if (cd_type == 2) {
			RedrawCh1 = true;
			RedrawCh2 = true;
		}
			// The three tests split the mantissa by its reciprocal: the first covers 4 up to but
			// not including 10, the second covers values above 2 and below 4, and the third covers
			// 1 through 2. The ranges do not overlap, so at most one branch runs even though each
			// switch rewrites FreqExponent. A mantissa below 1 matches none of them and leaves
			// SweepScale and the labels unchanged.
			if (1 / f_value <= 0.25f && 1 / f_value > 0.1f) {
				// SweepScale divides TimeBase * 10 by the mantissa here, by twice it in the second
				// range and by five times it in the third. The label index is three times the
				// decade count plus 3, 2 or 1 for the first, second or third range, and that index
				// is stored back into FreqExponent. A decade count above 7 has no case, so the
				// label is not changed and FreqExponent keeps the raw count.
				SweepScale = TimeBase * 10 / f_value;
				switch (FreqExponent) {
				case 0:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [3];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [3];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [3];
					FreqExponent = 3;
					break;
				case 1:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [6];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [6];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [6];
					FreqExponent = 6;
					break;
				case 2:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [9];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [9];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [9];
					FreqExponent = 9;
					break;
				case 3:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [12];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [12];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [12];
					FreqExponent = 12;
					break;
				case 4:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [15];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [15];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [15];
					FreqExponent = 15;
					break;
				case 5:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [18];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [18];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [18];
					FreqExponent = 18;
					break;
				case 6:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [21];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [21];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [21];
					FreqExponent = 21;
					break;
				case 7:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [24];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [24];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [24];
					FreqExponent = 24;
					break;
				}
			}
			if (1 / f_value > 0.25f && 1 / f_value < 0.5f) {
				SweepScale = TimeBase * 10 / (f_value * 2);
				switch (FreqExponent) {
				case 0:		
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [2];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [2];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [2];
					FreqExponent = 2;
					break;
				case 1:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [5];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [5];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [5];
					FreqExponent = 5;
					break;
				case 2:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [8];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [8];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [8];
					FreqExponent = 8;
					break;
				case 3:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [11];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [11];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [11];
					FreqExponent = 11;
					break;
				case 4:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [14];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [14];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [14];
					FreqExponent = 14;
					break;
				case 5:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [17];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [17];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [17];
					FreqExponent = 17;
					break;
				case 6:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [20];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [20];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [20];
					FreqExponent = 20;
					break;
				case 7:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [23];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [23];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [23];
					FreqExponent = 23;
					break;
				}
			}
			// Worked case: 1500 gives a mantissa of 1.5 and a reciprocal of about 0.667, so this
			// branch sets SweepScale to TimeBase * 10 / 7.5, shows TimeUnits[10] and sets
			// FreqExponent to 10.
			if (1 / f_value >= 0.5f && 1 / f_value <= 1) {
				SweepScale = TimeBase * 10 / (f_value * 5);
				print(FreqExponent);
				switch (FreqExponent) {
				case 0:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [1];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [1];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [1];
					FreqExponent = 1;
					break;
				case 1:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [4];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [4];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [4];
					FreqExponent = 4;
					break;
				case 2:			
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [7];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [7];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [7];
					FreqExponent = 7;
					break;
				case 3:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [10];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [10];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [10];
					FreqExponent = 10;
					break;
				case 4:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [13];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [13];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [13];
					FreqExponent = 13;
					break;
				case 5:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [16];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [16];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [16];
					FreqExponent = 16;
					break;
				case 6:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [19];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [19];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [19];
					FreqExponent = 19;
					break;
				case 7:				
					StdTimeUnit1.GetComponent<Text> ().text = TimeUnits [22];
					StdTimeUnit2.GetComponent<Text> ().text = TimeUnits [22];
					StdTimeUnit3.GetComponent<Text> ().text = TimeUnits [22];
					FreqExponent = 22;
					break;
				}
			}
		
			// The voltage ranges test the sum of the amplitude and offset mantissas against 1 to
			// 2.5, 2.5 to 5 and 5 to 10, dividing both scales by 1, 2 or 5. The label index is
			// three times the decade count plus 0, 1 or 2. This first range has cases for counts 0
			// to 4, and the other two only for 0 to 3. A count without a case keeps the raw value
			// in VoltExponent and leaves the old label in place.
			if (v_value + o_value < 2.5f && v_value + o_value >= 1) {
				VerticalScale = VoltBase * v_value;
				OffsetScale = VoltBase * o_value;
				print("aaaaa"+VerticalScale);
				switch (VoltExponent) {			
				case 0:
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [0];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [0];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [0];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [0];
					VoltExponent = 0;										
					break;
				case 1:
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [3];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [3];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [3];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [3];
					VoltExponent = 3;
					break;
				case 2:				
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [6];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [6];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [6];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [6];
					VoltExponent = 6;
					break;
				case 3:				
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [9];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [9];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [9];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [9];
					VoltExponent = 9;
					print("bababababa");
					break;
				case 4:				
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [12];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [12];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [12];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [12];
					VoltExponent = 12;
					break;
				}
			}
			// Example: v_value 3 with o_value 0 lands here, giving a VerticalScale of VoltBase *
			// 1.5, the label VoltUnits[1] and VoltExponent 1. The halving at the end then makes
			// the scale VoltBase * 0.75.
			if (v_value + o_value < 5 && v_value + o_value >= 2.5f) {
				VerticalScale = VoltBase * v_value / 2;
				OffsetScale = VoltBase * o_value / 2;
				switch (VoltExponent) {				
				case 0:	
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [1];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [1];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [1];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [1];
					VoltExponent = 1;
					break;
				case 1:
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [4];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [4];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [4];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [4];
					VoltExponent = 4;
					break;
				case 2:				
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [7];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [7];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [7];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [7];
					VoltExponent = 7;
					break;
				case 3:				
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [10];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [10];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [10];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [10];
					VoltExponent = 10;
					break;
				}
			}
			if (v_value + o_value < 10 && v_value + o_value >= 5) {
				VerticalScale = VoltBase * v_value / 5;
				OffsetScale = VoltBase * o_value / 5;
				switch (VoltExponent) {				
				case 0:	
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [2];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [2];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [2];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [2];
					VoltExponent = 2;
					break;
				case 1:
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [5];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [5];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [5];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [5];
					VoltExponent = 5;
					break;
				case 2:				
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [8];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [8];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [8];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [8];
					VoltExponent = 8;
					break;
				case 3:				
					StdVoltUnit1.GetComponent<Text> ().text = VoltUnits [11];
					StdVoltUnit2.GetComponent<Text> ().text = VoltUnits [11];
					StdVoltUnit32.GetComponent<Text> ().text = VoltUnits [11];
					StdVoltUnit31.GetComponent<Text> ().text = VoltUnits [11];
					VoltExponent = 11;
					break;
				}
			}
		yoffest = 0;
		// These copies receive the label indices rather than the raw decade counts, because the
		// range branches above have already rewritten both exponents.
		res_i_f = FreqExponent;
		res_i_v = VoltExponent;
		circle_v = VoltExponent;
		circle_f = FreqExponent;

		// Logs SweepScale divided by twice AngularFreq and changes no state.
		Debug.Log(SweepScale / (AngularFreq*2));

        // The halving must stay after the range branches, since they assign VerticalScale.
        // OffsetScale is not halved. When no voltage branch matched (a sum below 1), the value
        // left from the previous call is kept as it is.
        if (v_value + o_value >= 1) {
            VerticalScale = VerticalScale / 2;
        }
	}
}
