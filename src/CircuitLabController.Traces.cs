/*
 * Builds and draws the traces of an oscilloscope in a circuit lab as Vectrosity lines. Channel 1
 * uses line, points and texture; channel 2 uses line1, points1 and texture1; every point sits at
 * depth 0.3733. Each draw method returns at once when its flag (tl_active, tl1_active or
 * txy_active) is false. Otherwise it shows the ground marker, destroys the old line, rebuilds the
 * point list sample by sample and calls Draw3DAuto. Channel 1 waveforms are locked to trigoffest
 * through the getCH1_*_Xposition helpers, and channel 2 reuses that lock. The methods share the
 * scratch fields Period, duty, duty1, CurrentX, PointX, PointY and SineY, so each one recomputes
 * them before use.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

using Vectrosity;

public partial class CircuitLabController : MonoBehaviour
{
	 //0,1,2,3,4   5 6   7 8 9   10 
    void drawgnd1()
    {
        // Resets channel 1 to a flat two-point trace at its zero level, osc_vcenter + yoffest, and
        // zeroes its frequency and voltage labels. Channel 1 must be on (tl_active) or nothing
        // changes.
        if (tl_active == false)
		return;

	    Ground1Object.SetActive(true);

	   
		    VectorLine.Destroy(ref line);
		    points = new List<Vector3>();
		    // This flat line uses a fixed width of 1, not Line_width as the waveform methods do.
		    line = new VectorLine("Line", points, texture, 1f, LineType.Continuous);

		//sample freq
		    Channel1FrequencyLabel.GetComponent<Text>().text = 0 + FrequencyUnits[FreqUnitIndex];
		//sample amplitude
		    Channel1VoltageLabel.GetComponent<Text>().text = 0 + "mV";

		    Channel1VoltageLabelAlt.GetComponent<Text>().text = 0 + "mV";
		    Channel1FrequencyLabelAlt.GetComponent<Text>().text = 0 + FrequencyUnits[FreqUnitIndex];

		    // Both channel 2 frequency labels are zeroed here as well, although only channel 1's
		    // trace is redrawn.
		    Channel2FrequencyLabelAlt.GetComponent<Text>().text = 0 + FrequencyUnits[FreqUnitIndex];
		    Channel2FrequencyLabel.GetComponent<Text>().text = 0 + FrequencyUnits[FreqUnitIndex];


		//中位线
		    PointY = osc_vcenter+yoffest;
		    // The two x values fix the ends of the flat line; only PointY moves it up or down.
		    points.Add(new Vector3(-0.7434f, PointY, 0.3733f));
		    points.Add(new Vector3(-0.92805f, PointY, 0.3733f));



		//RC1
		    line.Draw3DAuto();

	

    }

/// <summary>
/// Channel 2 counterpart of drawgnd1: the same two-point flat line on line1 at osc_vcenter +
/// yoffest1, gated by tl1_active, but it leaves every label as it is.
/// </summary>
void drawgnd2()
{
    if (tl1_active == false)
	return;

	Ground2Object.SetActive(true);


	    VectorLine.Destroy(ref line1);
	    points1 = new List<Vector3>();
	    line1 = new VectorLine("Line1", points1, texture1, 1f, LineType.Continuous);


	//中位线
	    PointY = osc_vcenter+yoffest1;
	    points1.Add(new Vector3(-0.7434f, PointY, 0.3733f));
	    points1.Add(new Vector3(-0.92805f, PointY, 0.3733f));


	//RC2
	    line1.Draw3DAuto();

}
    /// <summary>
    /// Returns the phase, in radians, that drawsine adds so channel 1 meets trigoffest at sample i
    /// = 0. The reachable range is the centre Amplitude*OffsetScale plus or minus
    /// VerticalScale*Amplitude. Inside it, the phase is asin of the normalised level, so it lies in
    /// [-π/2, π/2]. Example: centre 0, VerticalScale*Amplitude 1 and trigoffest 0.5 give asin(0.5)
    /// ≈ 0.5236. With xoffest 0, drawsine then puts sample i = 0 at sin(0.5236) = 0.5 above
    /// osc_vcenter + yoffest.
    /// </summary>
    float getCH1_sin_Xposition() //获取 CH1 同步位置
    {
    float maxtriv = VerticalScale * Amplitude + Amplitude * OffsetScale;
    float mintriv = -VerticalScale * Amplitude + Amplitude * OffsetScale;

		float countx = 0;

    if (trigoffest >= mintriv && trigoffest <= maxtriv)
    {
        countx = (trigoffest - Amplitude * OffsetScale) / (VerticalScale * Amplitude);
        countx = Mathf.Asin(countx);
    }
    else
    {  
        // Out of range the level can never be met. The phase then comes from a generator reseeded
        // with the clock ticks and lies between -90 and 90, so it usually differs on each redraw.
        UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
        countx = UnityEngine.Random.Range(-90f, 90f);
    }
		return countx;
    }

//正弦波-----------------------------------------------------------------------------------------------------
    void drawsine()          //输入信号清除 CH1
    {

    // Draws channel 1 as a sine over 2*X_allpoint + 1 samples, locked by getCH1_sin_Xposition.
    // Period is the number of samples in one cycle, SweepScale / (AngularFreq * x_point)
    // truncated. For example, SweepScale 1, AngularFreq 10 and x_point 0.001 give 100.
    if(tl_active == false)
    return;
  
        
            Period = (long)(SweepScale / (AngularFreq * x_point));
            // duty and duty1 split Period into halves. drawsquare recomputes them itself, so they
            // matter only as shared state.
            duty = (long)(0.5 * Period);
            duty1 = Period - duty;


            // A cycle of two samples or fewer is drawn by drawsquare instead of as a sine.
            if (Period <= 2)
            {
                drawsquare();    //当波形频率小于采样频率时，强制采用方波显示
                return;
            }

            Ground1Object.SetActive(true);

		
            VectorLine.Destroy(ref line);
            points = new List<Vector3>();
            line = new VectorLine("Line", points, texture, Line_width, LineType.Continuous);
                
            //获取CH1 起始点  确保同步
			float countx = getCH1_sin_Xposition();


            for (int i = -X_allpoint; i <= X_allpoint; i++)
            {

                // PointX grows with i (i * x_point - osctcenter), while the time CurrentX fed to
                // the sine runs the other way, -i * x_point, before xoffest is added.
                CurrentX = i * -x_point;  		  
                PointX = -CurrentX - osctcenter; 		
			CurrentX = CurrentX + xoffest;
			// 2π / SweepScale * AngularFreq * CurrentX completes one cycle every Period samples.
			// The channel offset Amplitude*OffsetScale and the screen position osc_vcenter +
			// yoffest are added after scaling.
			PointY = VerticalScale * Amplitude * Mathf.Sin((Mathf.PI * 2) / SweepScale * AngularFreq * CurrentX + countx) + Amplitude * OffsetScale+osc_vcenter+yoffest;
			// Values past the screen band are flattened to osc_ylimit1 above and osc_ylimit2
			// below.
			if (PointY > osc_ylimit1) PointY = osc_ylimit1;
			if (PointY < osc_ylimit2) PointY = osc_ylimit2;


                points.Add(new Vector3(PointX, PointY, 0.3733f));


                //---------------------------------
                /*  let CurrentX：X轴坐标值转换
                          let PointX：转为直角坐标系内X坐标值
                         let PointY：算出Y坐标值
                          同时检查是否超出范围得到绘制点
                          */

            }
            line.Draw3DAuto();
    }


   /// <summary>
   /// Draws channel 2 as channel 1's sine passed through an RC stage. RC_w,
   /// rvalue*cvalue*0.00001*f_value*2π, sets both a gain A21 and a phase shift offest. The same
   /// sample loop as drawsine then runs on line1 with Amplitude2 and yoffest1, and the channel 2
   /// voltage label is written last.
   /// </summary>
   void drawCH2sine()   //输入信号清除 CH2
   {

    if(tl1_active == false)
    return;

    // Period is recomputed here because only the fallback test below needs it.
    Period = (long)(SweepScale / (AngularFreq * x_point));
    duty = (long)(0.5 * Period);
    duty1 = Period - duty;


     float A21 = 0;
    float offest = 0;

    float RC_w = (float)(rvalue * cvalue) * 0.00001f * f_value * 2 * Mathf.PI;
    float RC_w_2 = RC_w * RC_w;


    // For rc_type 1 the gain reduces to 1/√(1 + RC_w²) with phase -atan(RC_w). RC_w = 1 gives A21
    // ≈ 0.707 and a phase of -π/4; RC_w = 0 gives a gain of 1 and no shift.
    if (rc_type == 1)  //微分
    {

    //最大电压比

    A21 = Mathf.Sqrt(1 + RC_w_2) / (1 + RC_w_2);

    offest = -1 * Mathf.Atan(RC_w);   

    }
    else
    {
        // Any other rc_type gives |RC_w|/√(1 + RC_w²) with phase atan(1/RC_w). RC_w = 1 gives A21
        // ≈ 0.707 and a phase of +π/4.
        A21 = Mathf.Sqrt(RC_w_2 + RC_w_2 * RC_w_2) / (1 + RC_w_2);

        // A zero RC_w is handled here, so 1/RC_w is never evaluated. The phase is set to π/4, and
        // the gain above is 0.
        if (RC_w_2 == 0)
        offest = Mathf.PI * (1.0f / 4.0f);
        else
        offest = Mathf.Atan(1 / RC_w);

	}


	// When a cycle spans two samples or fewer, drawsquare2 with type 1 draws a square scaled by
	// A21. It also writes the voltage label, so returning here skips the label code below.
	if (Period <= 2)
	{
	drawsquare2(A21,1);    //当波形频率小于采样频率时，强制采用方波显示
	return;
	}


	// Reusing channel 1's trigger phase keeps channel 2 aligned with channel 1; the RC shift
	// offest is added on top of it.
	float countx = getCH1_sin_Xposition();

	Ground2Object.SetActive(true);
		
	
	VectorLine.Destroy(ref line1);
	points1 = new List<Vector3>();
	line1 = new VectorLine("Line1", points1, texture1, Line_width, LineType.Continuous);

	    for (int i = -X_allpoint; i <= X_allpoint; i++)
	    {
	        CurrentX = i * -x_point; 
	        PointX = -CurrentX - osctcenter;        
		CurrentX = CurrentX +  xoffest ;

			PointY = VerticalScale * Amplitude2 * A21 * Mathf.Sin((Mathf.PI * 2) / SweepScale * AngularFreq * CurrentX + offest + countx) + Amplitude2 * OffsetScale+osc_vcenter+yoffest1;
			if (PointY > osc_ylimit1) PointY = osc_ylimit1;
			if (PointY < osc_ylimit2) PointY = osc_ylimit2;


	        points1.Add(new Vector3(PointX, PointY, 0.3733f));


	        //---------------------------------
	        /*  let CurrentX：X轴坐标值转换
	                let PointX：转为直角坐标系内X坐标值
	               let PointY：算出Y坐标值
	                同时检查是否超出范围得到绘制点*/

	    }
		line1.Draw3DAuto();

		// The label value starts as AmplitudeValue scaled by VoltScaleTable for the selected unit.
		// It is later multiplied by A21 and rounded to whole mV.
		float hvppz_modify = AmplitudeValue * VoltScaleTable[AmplitudeUnitIndex];

	        	// For unit indexes above 1, the base is replaced from v_value according to
	        	// hboxing. 1 doubles it, 2 divides it by 0.707 and 3 multiplies it by 1.732 /
	        	// 0.707; any other hboxing keeps the table value. Example: hboxing 2 and v_value
	        	// 100 give about 141.4.
	        	if (AmplitudeUnitIndex > 1)
			{
				switch (hboxing) // 提高檔時  波形實際電壓進一步修正
				{
		         
		       		case 1:
		       			hvppz_modify = v_value * 2;
		        		break;
		       		case 2:
		        		hvppz_modify = v_value / 0.707f;
		        		break;
		        	case 3:
		        		hvppz_modify = v_value * 1.732f / 0.707f;
		        		break;
		       		default:
		       			break;
				}

			}

			A21 = hvppz_modify * A21;			
			A21 = (float)Math.Round(A21);

			
			// Below 1000 the value is shown in mV; from 1000 up it is divided by 1000 and shown in
			// V, so 1414 shows "1.414V". The two tests cannot both hold, because A21 does not
			// change between them.
			if (A21 < 1000 )
			{
				Channel2VoltageLabelAlt.GetComponent<Text>().text =  A21 + "mV";
				Channel2VoltageLabel.GetComponent<Text>().text =  A21 + "mV";
			}
			if (A21 >= 1000)
			{
				Channel2VoltageLabel.GetComponent<Text>().text =  A21/1000  + "V";
				Channel2VoltageLabelAlt.GetComponent<Text>().text =  A21/1000  + "V";
			}
	        

	}









/// <summary>
/// Draws an XY figure on channel 1's line. The horizontal position comes from channel 1's sine and
/// the vertical from channel 2's RC-filtered sine, both taken at the same time CurrentX. It uses a
/// fixed 1000 samples, i from -500 to 499, instead of X_allpoint, and applies no trigger phase.
/// </summary>
void drawXY() //XY模式
{

    if(txy_active == false)
    return;

 
   

            Ground1Object.SetActive(true);
            Ground2Object.SetActive(true);



            VectorLine.Destroy(ref line);
            points = new List<Vector3>();
            line = new VectorLine("Line", points, texture, 1f, LineType.Continuous);



            ////ch1 sin  ch2 = ch1 * rc_sin(ch1)  1MHz XY模式 图像会有些许偏差
            float A21 = 0;
            float offest = 0;

            // Gain A21 and phase offest are computed exactly as in drawCH2sine, from the same
            // rvalue, cvalue, f_value and rc_type.
            float RC_w = (float)(rvalue * cvalue) * 0.00001f * f_value * 2 * Mathf.PI;
            float RC_w_2 = RC_w * RC_w;

            if (rc_type == 1)  //微分
            {

                //最大电压比
                A21 = Mathf.Sqrt(1 + RC_w_2) / (1 + RC_w_2);

                offest = -1 * Mathf.Atan(RC_w);

            }
            else
            {                 
                A21 = Mathf.Sqrt(RC_w_2 + RC_w_2 * RC_w_2) / (1 + RC_w_2);

                if (RC_w_2 == 0)
                    offest = Mathf.PI * (1.0f / 4.0f);
                else
                    offest = Mathf.Atan(1 / RC_w);
                
            }


            for (int i = -500; i < 500; i++)
            {

                CurrentX = i * -x_point;  		  //CurrentX：X轴坐标值转换
                PointX = -CurrentX - osctcenter; 		//PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）
			CurrentX = CurrentX +  xoffest;  		//新增偏移采样起点




                // PointX is now channel 1's value, negated and shifted by -osctcenter - yoffest,
                // so channel 1's vertical offset moves the figure sideways.
                PointX = -1 * VerticalScale * Amplitude * Mathf.Sin((Mathf.PI * 2) / SweepScale * AngularFreq * CurrentX) + -1 * Amplitude * OffsetScale-osctcenter-yoffest;
				PointY = VerticalScale * Amplitude2 * A21 * Mathf.Sin((Mathf.PI * 2) / SweepScale * AngularFreq * CurrentX + offest) + Amplitude2 * OffsetScale+osc_vcenter+yoffest1;

			//xy1变换X左右极限 
			if (PointX > -0.74f) PointX = -0.74f;
			// Together with the test above, this keeps x between -0.93 and -0.74.
			if (PointX < -0.93f) PointX = -0.93f;

			// Vertical clamping uses the same screen limits as the time-based traces.
			if (PointY > osc_ylimit1) PointY = osc_ylimit1;
		if (PointY < osc_ylimit2) PointY = osc_ylimit2;


                points.Add(new Vector3(PointX, PointY, 0.3733f));


                //---------------------------------
                /*  let CurrentX：X轴坐标值转换
                        let PointX：转为直角坐标系内X坐标值
                          let PointY：算出Y坐标值
                           同时检查是否超出范围得到绘制点
                          */

            }
            line.Draw3DAuto();
}


	/// <summary>
	/// Returns the sample shift for channel 1's square-type traces. It returns 0 when trigoffest is
	/// reachable, and the caller then keeps its xoffest-based start. Otherwise it returns a
	/// clock-seeded random integer from -square_Period to square_Period - 1, since integer
	/// Random.Range excludes its upper bound. A random 0 looks to callers the same as the in-range
	/// result.
	/// </summary>
	int getCH1_square_Xposition (int square_Period) //获取 CH1 触发 同步位置
	{
	
float maxtriv = VerticalScale * Amplitude + Amplitude * OffsetScale;
float mintriv = -VerticalScale * Amplitude + Amplitude * OffsetScale;



		int x= 0;

    if (trigoffest >= mintriv && trigoffest <= maxtriv)
    {
    x = 0;
    }
    else
    {  
        UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
        x = UnityEngine.Random.Range( -square_Period, square_Period);
    }




return x;
}


/// <summary>
/// Draws channel 1 as a square wave with equal high and low halves. The edge at sample i = 0 sits q
/// samples from the screen centre, with q taken from xoffest / x_point or, for an unreachable
/// trigger, from getCH1_square_Xposition. The screen is filled leftward and rightward from that
/// edge, always 2*X_allpoint + 1 points in total.
/// </summary>
void drawsquare()  // square wave//输入信号清除 CH1   ~实现同步
    {

    if(tl_active == false)
    return;

	       Ground1Object.SetActive(true);       

	       VectorLine.Destroy(ref line);
	       points = new List<Vector3>();
	       line = new VectorLine("Line", points, texture, Line_width, LineType.Continuous);


	    //算出比例 高电平占空比
	       Period = (long)(SweepScale / (AngularFreq * x_point));
	       // duty is the high half of Period and duty1 the rest, so an odd Period such as 101
	       // gives 50 high and 51 low samples.
	       duty = (long)(0.5 * Period);
	       duty1 = Period - duty;





        //方波 起始位置
	    int q = (int)(xoffest / x_point);      

        //算出XY坐标修正矩形方程的 X比例  Y比例
	    float cha1_toppz = VerticalScale * Amplitude + Amplitude * OffsetScale+osc_vcenter+yoffest;
	    // Both levels are computed and clamped once, since every sample takes one of these two
	    // values.
	    float cha1_bottmpz = -1 * VerticalScale * Amplitude + Amplitude * OffsetScale+osc_vcenter+yoffest;


		if (cha1_toppz > osc_ylimit1) cha1_toppz = osc_ylimit1;
		if (cha1_toppz < osc_ylimit2) cha1_toppz = osc_ylimit2;

		if (cha1_bottmpz > osc_ylimit1) cha1_bottmpz = osc_ylimit1;
		if (cha1_bottmpz < osc_ylimit2) cha1_bottmpz = osc_ylimit2;


        //修正 例: 波形设置频率1M  采样≤1MHz
        if (Period <= 2)
        {
            // A cycle of two or fewer samples is forced to exactly two, one high and one low. This
            // keeps the modulo below from dividing by zero.
            Period = 2;
            duty = 1;
            duty1 = Period - duty;
        }



		// Only a nonzero result replaces q, so a reachable trigger leaves the xoffest-based start
		// in place.
		int q1 = getCH1_square_Xposition((int)Period);

		float xoffest_modify = xoffest;
		if (q1!=0)
		{
			q=q1;
		}
	        // q is clamped to ±X_allpoint so neither loop gets a negative count. xoffest_modify is
	        // rebuilt from whole-sample q, dropping any fraction of xoffest.
	        if (q > X_allpoint) q = X_allpoint;
	        if (q < -X_allpoint) q = -X_allpoint;  
		xoffest_modify = q * x_point;





	        // Left part: i runs from -X_allpoint - q to -1, so PointX = (i + q) * x_point -
	        // osctcenter spans from the left screen edge to just before the edge column. -i counts
	        // samples back from the edge, and the first duty of each Period are high. For example,
	        // q = 3 and X_allpoint = 100 give 103 points here.
	        for (int i = -X_allpoint - q; i < 0; i++)
	        {
	            CurrentX = i * x_point;  		  			
	            PointX = CurrentX - osctcenter + xoffest_modify;

	                if (-i % Period < duty)
	                {
	                    PointY = cha1_toppz;
	                }
	                else
	                {
	                    PointY = cha1_bottmpz;
	                }
	            points.Add(new Vector3(PointX, PointY, 0.3733f));

	        }
	        // Right part: i runs from 0 to X_allpoint - q, reaching the right screen edge. Each
	        // period counted from i = 0 begins with duty1 low samples.
	        for (int i = 0; i <= X_allpoint - q; i++)
	        {
	            CurrentX = i * x_point;  		  			
	            PointX = CurrentX - osctcenter + xoffest_modify;
	                if (i % Period < duty1)
	                {
	                    PointY = cha1_bottmpz;                  
	                }
	                else
	                {
	                    PointY = cha1_toppz;
	                }
	            points.Add(new Vector3(PointX, PointY, 0.3733f));

	        }
	        line.Draw3DAuto();
    }


/// <summary>
/// Draws channel 2 as a square of half-height VerticalScale * Amplitude2 * A21, as the fallback of
/// the channel 2 methods when a cycle spans too few samples. It then writes the channel 2 voltage
/// label from A21. type sets the vertical offset: 1 adds A21 * Amplitude2 * OffsetScale, 2 adds
/// Amplitude2 * OffsetScale, and 0 or any other value adds none.
/// </summary>
void drawsquare2(float A21, int type)//输入信号清除 CH2~实现同步//
    {
    if(tl1_active == false)
    return;
         
               Ground2Object.SetActive(true);

                
               VectorLine.Destroy(ref line1);
               points1 = new List<Vector3>();
               line1 = new VectorLine("Line", points1, texture1, Line_width, LineType.Continuous);

            //算出比例 高电平占空比
               Period = (long)(SweepScale / (AngularFreq * x_point));
               duty = (long)(0.5 * Period);
               duty1 = Period - duty;
  

                //方波 起始位置
               int q = (int)(xoffest / x_point);
            

                //算出XY坐标修正矩形方程的 X比例  Y比例
                float cha2_toppz = VerticalScale * Amplitude2 * A21 + osc_vcenter+yoffest1;
                float cha2_bottmpz = -1 * VerticalScale * Amplitude2 * A21 + osc_vcenter+yoffest1;

                switch (type)
                {
                    case 1:     //微分
                        cha2_toppz = cha2_toppz + A21 * Amplitude2 * OffsetScale;
                        cha2_bottmpz = cha2_bottmpz + A21 * Amplitude2 * OffsetScale;
                    break;

                    case 2:     //积分
                        cha2_toppz = cha2_toppz + Amplitude2 * OffsetScale;
                        cha2_bottmpz = cha2_bottmpz + Amplitude2 * OffsetScale;
                    break;

                    case 0:     //方波
                    break;

                }

                // Levels are clamped after the type offset, so the offset cannot push them off
                // screen.
                if (cha2_toppz > osc_ylimit1) cha2_toppz = osc_ylimit1;
		if (cha2_toppz < osc_ylimit2) cha2_toppz = osc_ylimit2;

                if (cha2_bottmpz > osc_ylimit1) cha2_bottmpz = osc_ylimit1;
		if (cha2_bottmpz < osc_ylimit2) cha2_bottmpz = osc_ylimit2;


                    //修正 例: 波形设置频率1M  采样≤1MHz
                if (Period <= 2)
                {
                    // Period comes from the same fields the callers in this file tested. From
                    // drawCH2sine, drawRC3 and drawRC4 it is at most 2, so this forced two-sample
                    // cycle always applies there.
                    Period = 2;
                    duty = 1;
                    duty1 = Period - duty;
                }


                // Clamping q keeps both loops at non-negative lengths, as in drawsquare.
                if (q > X_allpoint) q = X_allpoint;
                if (q < -X_allpoint) q = -X_allpoint;
                float xoffest_modify = q * x_point;

               // The two loops follow drawsquare. Left of the edge, -i is counted with duty high
               // samples first; right of it, i is counted with duty1 low samples first.
               for (int i = -X_allpoint - q; i < 0; i++) 
               {
                  
                       CurrentX = i * x_point;              //|i：数列从小至大
                       PointX = CurrentX - osctcenter + xoffest_modify;  //CurrentX：X轴坐标值转换
                                                         //PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）



                       if (-i % Period < duty)
                       {
                           PointY = cha2_toppz;
                       }
                       else
                       {
                           PointY = cha2_bottmpz;
                       }


                  points1.Add(new Vector3(PointX, PointY, 0.3733f));


               }
               
               for (int i = 0; i <= X_allpoint - q; i++)  //|i：数列从小至大
               {
                
                       CurrentX = i * x_point;              
                       // Unlike the CH1 square, CH2 has no trigger offset. Its start always
                       // follows xoffest, through q.
                       PointX = CurrentX - osctcenter + xoffest_modify;  
                       if (i % Period < duty1)
                       {
                           PointY = cha2_bottmpz;
                      
                       }
                       else
                       {
                           PointY = cha2_toppz;
                       }
                  points1.Add(new Vector3(PointX, PointY, 0.3733f));

               }
               line1.Draw3DAuto();


		// 峰峰值显示 修正


		float hvppz_modify = AmplitudeValue * VoltScaleTable[AmplitudeUnitIndex];

		        	// The label correction matches drawCH2sine. drawRC3 passes T_RC and drawRC4
		        	// passes 1 + T_RC as A21, so each fallback label equals what that caller would
		        	// print itself.
		        	if (AmplitudeUnitIndex > 1)
				{
					switch (hboxing) // 提高檔時  波形實際電壓進一步修正
					{
			         
			       		case 1:
			       			hvppz_modify = v_value * 2;
			        		break;
			       		case 2:
			        		hvppz_modify = v_value / 0.707f;
			        		break;
			        	case 3:
			        		hvppz_modify = v_value * 1.732f / 0.707f;
			        		break;
			       		default:
			       			break;
					}

				}



				A21 = hvppz_modify * A21;			
				A21 = (float)Math.Round(A21);
				if (A21 < 1000 )
				{
					Channel2VoltageLabelAlt.GetComponent<Text>().text =  A21 + "mV";
					Channel2VoltageLabel.GetComponent<Text>().text =  A21 + "mV";
				}
				if (A21 >= 1000)
				{
					Channel2VoltageLabel.GetComponent<Text>().text =  A21/1000  + "V";
					Channel2VoltageLabelAlt.GetComponent<Text>().text =  A21/1000  + "V";
				}

    }









/// <summary>
/// Returns a time shift, in CurrentX units, that makes drawramp's triangle meet the trigger level
/// at sample i = 0. period is half a wave cycle, SweepScale / (2 * AngularFreq). A reachable level
/// is normalised to [-0.5, 0.5] of the full swing and mapped onto [0, period], the rising half of
/// PingPong. Example: centre 0, VerticalScale*Amplitude 1 and trigoffest 0.5 give 0.25, then 0.75 *
/// period, which drawramp turns back into a level of 0.5.
/// </summary>
float getCH1_ramp_Xposition () //获取 CH1 锯齿 同步位置
{
    float maxtriv = VerticalScale * Amplitude + Amplitude * OffsetScale;
    float mintriv = -VerticalScale * Amplitude + Amplitude * OffsetScale;

		float countx =0;
		float period = SweepScale / (AngularFreq * 2);

    if (trigoffest >= mintriv && trigoffest <= maxtriv)
    {
        countx = (trigoffest - Amplitude * OffsetScale) / (2 * VerticalScale * Amplitude);

	countx = countx*period + (period/2);
    }
    else
    {  
        UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
        // An unreachable level gets a shift drawn at random from [0, period), with the generator
        // reseeded from the clock ticks.
        countx = UnityEngine.Random.Range(0,period);
    }


    return countx;
}

/// <summary>
/// Draws channel 1 as a triangle wave over 2*X_allpoint + 1 samples. Mathf.PingPong(CurrentX, h),
/// with h = SweepScale / (2 * AngularFreq), rises from 0 to h and falls back, so one cycle takes
/// 2h. Subtracting h/2 centres it, and scaling by 2 * VerticalScale * Amplitude / h gives a swing
/// of ±VerticalScale * Amplitude. For example, a PingPong value of h gives the peak and 0 gives the
/// trough.
/// </summary>
void drawramp()
{

    if(tl_active == false)
    return;
 
            Ground1Object.SetActive(true);
          

            VectorLine.Destroy(ref line);
            points = new List<Vector3>();
            // Period here only chooses between the triangle and the alternating fallback below.
            Period = (long)(SweepScale / (AngularFreq * x_point));

            line = new VectorLine("Line", points, texture, Line_width, LineType.Continuous);

	        float countx = getCH1_ramp_Xposition();


            for (int i = -X_allpoint; i <= X_allpoint; i++)
            {

                CurrentX = i * -x_point;  		  //CurrentX：X轴坐标值转换
                PointX = -CurrentX - osctcenter; 		//PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）
			CurrentX = CurrentX + xoffest ;  		//新增偏移采样起点

			// The trigger shift is added after xoffest, so with xoffest 0 the crossing lands on
			// sample i = 0.
			CurrentX = CurrentX + countx;

		// With more than two samples per cycle the triangle formula is used. Otherwise the trace
		// alternates between peak and trough each sample: even i are high and odd i low, because i
		// % 2 is -1 for negative odd i.
		if (Period > 2) 
			{
				PointY = VerticalScale * Amplitude/(SweepScale / (AngularFreq * 2)) * 2 * (  Mathf.PingPong(CurrentX,(SweepScale / (AngularFreq * 2)))  - (SweepScale / (AngularFreq * 4))  )   + Amplitude * OffsetScale+osc_vcenter+yoffest;

			}
		else
			{
			if (i % 2 == 0)
			PointY = VerticalScale * Amplitude + Amplitude * OffsetScale+osc_vcenter+yoffest;
			else
			PointY = -VerticalScale * Amplitude + Amplitude * OffsetScale+osc_vcenter+yoffest;
			}

			if (PointY > osc_ylimit1) PointY = osc_ylimit1;
			if (PointY < osc_ylimit2) PointY = osc_ylimit2;

                points.Add(new Vector3(PointX, PointY, 0.3733f));

        



                //---------------------------------
                /*  let CurrentX：X轴坐标值转换
                        let PointX：转为直角坐标系内X坐标值
                          let PointY：算出Y坐标值
                           同时检查是否超出范围得到绘制点*/

            }
            line.Draw3DAuto();
}

















/// <summary>
/// Draws channel 1 as a pulse train whose high part is DutyCycle percent of each period. It places
/// the edge and fills left and right as drawsquare does. Example: DutyCycle 25 and Period 100 give
/// 25 high and 75 low samples.
/// </summary>
void drawpulse() //输入信号清除 CH1
{

        if(tl_active == false)
        return;


        Ground1Object.SetActive(true);


        VectorLine.Destroy(ref line);
        points = new List<Vector3>();
            line = new VectorLine("Line", points, texture, Line_width, LineType.Continuous);

        //算出比例 高电平占空比
        Period = (long)(SweepScale / (AngularFreq * x_point));
        duty = (long)(DutyCycle * 0.01 * Period);
        duty1 = Period - duty;  

        int q = (int)(xoffest / x_point);
        float cha1_toppz = VerticalScale * Amplitude + Amplitude * OffsetScale+osc_vcenter+yoffest;
        float cha1_bottmpz = -1 * VerticalScale * Amplitude + Amplitude * OffsetScale+osc_vcenter+yoffest;
            
		if (cha1_toppz > osc_ylimit1) cha1_toppz = osc_ylimit1;
		if (cha1_toppz < osc_ylimit2) cha1_toppz = osc_ylimit2;

		if (cha1_bottmpz > osc_ylimit1) cha1_bottmpz = osc_ylimit1;
		if (cha1_bottmpz < osc_ylimit2) cha1_bottmpz = osc_ylimit2;




            //修正 例: 波形设置频率1M  采样≤1MHz
            if (Period <= 10)
            {
                // A cycle of ten or fewer samples is widened to ten, and duty becomes DutyCycle /
                // 10 truncated. DutyCycle 25 gives 2 high and 8 low samples.
                Period = 10;
                duty = (int)(DutyCycle / 10);
                // A zero duty, for example DutyCycle 5, would draw no high samples, so it is
                // raised to 1.
                if (duty == 0)
                    duty = 1;

                duty1 = Period - duty;
            }



	      // As in drawsquare, an unreachable trigger replaces the xoffest start with a random
	      // shift.
	      int q1 = getCH1_square_Xposition((int)Period);

		float xoffest_modify = xoffest;
		if (q1!=0)
		{
			q=q1;
		}
	        if (q > X_allpoint) q = X_allpoint;
	        if (q < -X_allpoint) q = -X_allpoint;  
		xoffest_modify = q * x_point;






        // Left of the edge, the first duty samples counted back in each period are high. Right of
        // it, the first duty1 counted from i = 0 are low.
        for (int i = -X_allpoint - q; i < 0; i++)
            {
                CurrentX = i * x_point;  		  
                PointX = CurrentX - osctcenter + xoffest_modify;  
                if (-i % Period < duty)
                {                   	    
                        PointY = cha1_toppz;
                }
                else
                {
                        PointY = cha1_bottmpz;
                }
                    

                points.Add(new Vector3(PointX, PointY, 0.3733f));

            }

            for (int i = 0; i <= X_allpoint  - q; i++)
            {
                    CurrentX = i * x_point;  		  
                    PointX = CurrentX - osctcenter + xoffest_modify;
                if (i % Period < duty1)
                        {
                            PointY = cha1_bottmpz;
                        }
                        else
                        {
                            PointY = cha1_toppz;
                        }
                    points.Add(new Vector3(PointX, PointY, 0.3733f));
            }
           line.Draw3DAuto();

          
        }


/// <summary>
/// Draws channel 1 as a square built from the sign of the sine over 2*X_allpoint + 1 samples.
/// Unlike drawsquare, it has no trigger lock and no fallback for short cycles.
/// </summary>
void DrawRc() //输入信号清除 CH1
  {

  if(tl_active == false)
  return;

  Ground1Object.SetActive(true);
      
         VectorLine.Destroy(ref line);
         points = new List<Vector3>();
             line = new VectorLine("Line", points, texture, Line_width, LineType.Continuous);

             for (int i = -X_allpoint; i <= X_allpoint; i++)
             {

                 CurrentX = i * -x_point;  		  //CurrentX：X轴坐标值转换
                 PointX = -CurrentX - osctcenter; 		//PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）
			CurrentX = CurrentX +  xoffest;  		//新增偏移采样起点
			


			// Mathf.Sign returns 1 for zero, so a sample exactly at a zero crossing is high.
			PointY = VerticalScale * Amplitude * Mathf.Sign(Mathf.Sin((Mathf.PI * 2) / SweepScale * AngularFreq * CurrentX)) + Amplitude * OffsetScale+osc_vcenter+yoffest;
                 // x is kept between -0.917 and -0.782, a narrower band than the flat ground line.
                 if (PointX > -0.782f)
                 {
			PointX = -0.782f;  
                   
                 }
                 else if(PointX < -0.917f )
                 {
			PointX = -0.917f;  
                 }
		
		if (PointY > osc_ylimit1) PointY = osc_ylimit1;
		if (PointY < osc_ylimit2) PointY = osc_ylimit2;

                   
                points.Add(new Vector3(PointX, PointY, 0.3733f));
                 //---------------------------------
                 /*  let CurrentX：X轴坐标值转换
                         let PointX：转为直角坐标系内X坐标值
                           let PointY：算出Y坐标值
                            同时检查是否超出范围得到绘制点
                           */

             }
	line.Draw3DAuto();

         }



/// <summary>
/// Maps T_RC to a correction factor by piecewise-linear interpolation between tabulated points.
/// Below 0.04 it returns 0.5, including NaN, since every comparison then fails; from 6 up it
/// returns 1. In between, each band's start value gets its step times the distance into the band
/// divided by the band width. Example: 2.25 gives 0.884736 + 0.25 * 2 * 0.042365 ≈ 0.90592, and at
/// 2.5 that band reaches 0.927101, the next band's start.
/// </summary>
float Calculation_coefficient(float T_RC)
 {
     float xishu =0;
     if(T_RC >= 6)
     {
         xishu =1;
     }
     else if ( T_RC>= 5) 
     {
         xishu =0.986648f+(T_RC-5)*0.012829f;
      }
     else if ( T_RC>= 4) 
     {
         xishu =0.979948f+(T_RC-4)*0.006700f;
      }
     else if ( T_RC>= 3) 
     {
         xishu =0.958732f+(T_RC-3)*0.021216f;

     }
    
     else if ( T_RC>= 2.5) 
     {
         xishu =0.927101f+(T_RC-2.5f)*2*0.031631f;
      }


     else if ( T_RC>= 2) 
     {
         xishu =0.884736f+(T_RC-2)*2*0.042365f;
      }    

    else if ( T_RC>= 1) 
    {
    xishu =0.730873f+(T_RC-1)*0.153863f;
    }

    else if ( T_RC>= 0.9) 
    {
    xishu =0.710446f+(T_RC-0.9f)*10*0.020428f;
    }
    else if ( T_RC>= 0.8) 
    {
    xishu =0.690249f+(T_RC-0.8f)*10*0.020197f;
    }
    else if ( T_RC>= 0.7) 
    {
    xishu =0.668236f+(T_RC-0.7f)*10*0.022012f;
    }
    else if ( T_RC>= 0.6) 
    {
    xishu =0.644742f+(T_RC-0.6f)*10*0.023495f;
    }
    else if ( T_RC>= 0.5) 
    {
    xishu =0.622666f+(T_RC-0.5f)*10*0.022076f;
    } 
   else if ( T_RC>= 0.4) 
    {
    xishu =0.597853f+(T_RC-0.4f)*10*0.024814f;
    } 
    else if ( T_RC>= 0.3) 
    {
    xishu =0.574886f+(T_RC-0.3f)*10*0.022966f;
    } 
    else if ( T_RC>= 0.25) 
    {
    xishu =0.560581f+(T_RC-0.25f)*20*0.014305f;
    } 
    else if ( T_RC>= 0.2) 
    {
    xishu =0.548907f+(T_RC-0.2f)*20*0.011673f;
    } 
    else if ( T_RC>= 0.1) 
    {
    xishu =0.546749f+(T_RC-0.1f)*10*0.002159f;
    } 
    else if ( T_RC>= 0.09) 
    {
    xishu =0.529228f+(T_RC-0.09f)*100*0.017521f;
    }
    else if ( T_RC>= 0.08) 
    {
    xishu =0.520657f+(T_RC-0.08f)*100*0.008571f;
    }
    else if ( T_RC>= 0.07) 
    {
    xishu =0.516817f+(T_RC-0.07f)*100*0.003840f;
    }
    else if ( T_RC>= 0.06) 
    {
    xishu =0.514291f+(T_RC-0.06f)*100*0.002525f;
    }
    else if ( T_RC>= 0.05) 
    {
    xishu =0.512399f+(T_RC-0.05f)*100*0.001892f;
    }
    else if ( T_RC>= 0.04) 
    {
    xishu =0.508150f+(T_RC-0.04f)*100*0.004245f;
    }
    else 
    {
        xishu = 0.5f;
    }
 

     return xishu ;
 }



        /// <summary>
        /// Draws channel 2 as the steady exponential charge and discharge an RC stage makes from
        /// channel 1's square. Each half cycle of dutytmp samples follows 1 - exp(-n * RC_xishu),
        /// rising from -VerticalScale*Amplitude2*T_RC to about +VerticalScale*Amplitude2*T_RC, then
        /// falling back. It finishes with the channel 2 voltage label.
        /// </summary>
        void drawRC3()       //输入信号清除  
        {

      
        if(tl1_active == false)
        return;

            Ground2Object.SetActive(true);


            Period = (long)(SweepScale / (AngularFreq * x_point));
            // dutytmp is the half cycle in samples, truncated on its own; it equals Period / 2
            // rounded down, so Period 101 gives 50.
            long  dutytmp = (long)(SweepScale / (AngularFreq * x_point*2));   

            VectorLine.Destroy(ref line1);
            points1 = new List<Vector3>();

            //微分电容电压值

            float vol_ch1 = 1;

            //算出提取矩形方程的 X比例  
            int q = (int)(xoffest / x_point);

            float RC = (float)(rvalue*cvalue);

            // RC_xishu is the exponent added per sample, from W_coefficient at index 9 over the
            // entry at FreqExponent times rvalue*cvalue. T_RC is that rate times half a cycle in
            // samples, the exponent reached by the end of a half cycle.
            float RC_xishu  = W_coefficient[9]/( W_coefficient[FreqExponent]*RC)  ;
            float T_RC = SweepScale/(AngularFreq*x_point*2)*RC_xishu;

            // The correction factor is looked up with the exponent itself, before T_RC is
            // overwritten.
            float fenbushu = Calculation_coefficient(T_RC);

            // T_RC now becomes the fraction of a full swing reached in half a cycle, scaled by
            // fenbushu. Example: exponent 1 gives fenbushu 0.730873 and T_RC = (1 - e^-1) *
            // 0.730873 ≈ 0.462.
            T_RC = (1-Mathf.Exp(-T_RC))* fenbushu;
    
            vol_ch1 =  VerticalScale * T_RC;       
            



        // Period below 2 falls back to drawsquare2 with type 2 and half-height T_RC. Unlike
        // drawCH2sine, a Period of exactly 2 still draws the curves.
        if (Period < 2)
        {
            drawsquare2(T_RC,2);    //当波形频率小于采样频率时，强制采用方波显示
            return;
        }


            //修正 例: 波形设置频率1M  采样≤1MHz
            long period1 = 0;





            // As in drawsquare, an unreachable trigger replaces the xoffest start, and q is then
            // clamped.
            int q1 = getCH1_square_Xposition((int)Period);
            float xoffest_modify = xoffest;
            if (q1 != 0)
            {
                q = q1;
            }
            if (q > X_allpoint) q = X_allpoint;
            if (q < -X_allpoint) q = -X_allpoint;

            xoffest_modify = q * x_point;



            
            // Left part: period1 = |i| % Period counts the phase outward from the edge. The first
            // dutytmp samples of each period rise, and the rest restart period1 at 0 and fall.
            for (int i = -X_allpoint- q; i < 0  ; i++)
            {


                 CurrentX = i * x_point;              //  X左边比负 i：数列从小至大
                 PointX = CurrentX - osctcenter + xoffest_modify; //CurrentX：X轴坐标值转换 PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）
				
               period1 = Mathf.Abs(i) % Period;

                if (period1 < dutytmp)
                {
                    // At period1 = 0 the exponential term is 0, so the point starts at -Amplitude2
                    // * vol_ch1 plus the channel offset and the screen position.
                    PointY = (VerticalScale * 2 * Amplitude2) * fenbushu * (1 - Mathf.Exp(-(period1 * RC_xishu) ) ) -Amplitude2 * vol_ch1 + Amplitude2 * OffsetScale+osc_vcenter+yoffest1;
                } else
                {
                    period1 = period1 - dutytmp;
                    // The falling half mirrors the rising one, starting from +Amplitude2 *
                    // vol_ch1.
                    PointY = -1 *(VerticalScale * 2 * Amplitude2) * fenbushu * (1- Mathf.Exp(-(period1 * RC_xishu))) + Amplitude2 * vol_ch1 + Amplitude2 * OffsetScale+osc_vcenter+yoffest1;

                }

		 if (PointY > osc_ylimit1) PointY = osc_ylimit1;
			if (PointY < osc_ylimit2) PointY = osc_ylimit2;

                points1.Add(new Vector3(PointX, PointY, 0.3733f));

            }
            //X右边
            for (int i = 0 ; i <=X_allpoint- q; i++)
            {

                 CurrentX = i *x_point;              //  X右边比满 i：数列从小至大
                 PointX = CurrentX - osctcenter + xoffest_modify;  //CurrentX：X轴坐标值转换 PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）

            period1 = i%Period;

            // The right part counts Period - (i % Period), which runs from Period at i = 0 down to
            // 1. The right side therefore walks the phase backwards, and i = 0 lands in the
            // falling half with period1 = Period - dutytmp.
            period1 = Period -  period1;

                        if (period1 < dutytmp)
                        {
                            PointY = (VerticalScale * 2*Amplitude2) * fenbushu * (1 - Mathf.Exp(-(period1 * RC_xishu) )) - Amplitude2 * vol_ch1 + Amplitude2 * OffsetScale+osc_vcenter+yoffest1;
                        }
                        else
                        {
                            period1 = period1 - dutytmp;
                            PointY = -1 * (VerticalScale * 2 * Amplitude2) * fenbushu * (1 - Mathf.Exp(-(period1 * RC_xishu) )) + Amplitude2 * vol_ch1 + Amplitude2 * OffsetScale+osc_vcenter+yoffest1;

                        }

		 if (PointY > osc_ylimit1) PointY = osc_ylimit1;
			if (PointY < osc_ylimit2) PointY = osc_ylimit2;
                points1.Add(new Vector3(PointX, PointY, 0.3733f));

            }
            line1 = new VectorLine("Line1", points1, texture1, Line_width, LineType.Continuous);
            line1.Draw3DAuto(); 







			// 峰峰值显示 修正


			float hvppz_modify = AmplitudeValue * VoltScaleTable[AmplitudeUnitIndex];

		        	if (AmplitudeUnitIndex > 1)
				{
					switch (hboxing) // 提高檔時  波形實際電壓進一步修正
					{
			         
			       		case 1:
			       			hvppz_modify = v_value * 2;
			        		break;
			       		case 2:
			        		hvppz_modify = v_value / 0.707f;
			        		break;
			        	case 3:
			        		hvppz_modify = v_value * 1.732f / 0.707f;
			        		break;
			       		default:
			       			break;
					}

				}




			// The label is the corrected amplitude times T_RC, rounded to whole mV; a base of 1000
			// and T_RC 0.462 show "462mV".
			T_RC = hvppz_modify * T_RC;			
			T_RC = (float)Math.Round(T_RC);


			if (T_RC < 1000 )
			{
				Channel2VoltageLabelAlt.GetComponent<Text>().text =  T_RC + "mV";
				Channel2VoltageLabel.GetComponent<Text>().text =  T_RC + "mV";
			}
			if (T_RC >= 1000)
			{
				Channel2VoltageLabel.GetComponent<Text>().text =  T_RC/1000  + "V";
				Channel2VoltageLabelAlt.GetComponent<Text>().text =  T_RC/1000  + "V";
			}



        }

	       



                    /// <summary>
                    /// Draws channel 2 as a square of height VerticalScale*Amplitude2, the sign of
                    /// channel 1's sine, minus the exponential curve drawRC3 draws, without that
                    /// curve's offset terms. The phase count, trigger shift and fallback follow
                    /// drawRC3. The fallback square uses type 0 and half-height 1 + T_RC, and the
                    /// label uses the amplitude times 1 + T_RC.
                    /// </summary>
                    void drawRC4()        //输入信号清除 
             {

 
                if(tl1_active == false)
                return;


                Ground2Object.SetActive(true);




            Period = (long)(SweepScale / (AngularFreq * x_point));
            long  dutytmp = (long)(SweepScale / (AngularFreq * x_point*2));    
            VectorLine.Destroy(ref line1);
            points1 = new List<Vector3>();




            //方波 起始位置
            int q = (int)(xoffest / x_point);

            SineY = 0;

            //积分电容电压值
            float vol_ch1 = 1;

            float RC = (float)(rvalue*cvalue);

            // Rate, exponent and correction factor are computed exactly as in drawRC3.
            float RC_xishu =  W_coefficient[9]/( W_coefficient[FreqExponent]*RC)  ;
            float T_RC = SweepScale/(AngularFreq*x_point*2) * RC_xishu;

            float fenbushu = Calculation_coefficient(T_RC);

            T_RC = (1-Mathf.Exp(-T_RC))* fenbushu;

            vol_ch1 =  VerticalScale * T_RC;


        if (Period < 2)
        {
            drawsquare2(1+T_RC,0);    //当波形频率小于采样频率时，强制采用方波显示
            return;
        }
        //修正 例: 波形设置频率1M  采样≤1MHz
           long period1 = 0;

            
           int q1 = getCH1_square_Xposition((int)Period);
            float xoffest_modify = xoffest;
            if (q1 != 0)
            {
                q = q1;
            }
            if (q > X_allpoint) q = X_allpoint;
            if (q < -X_allpoint) q = -X_allpoint;

            xoffest_modify = q * x_point;




            for (int i = -X_allpoint - q; i < 0; i++)
            {


				CurrentX = i * -x_point;              //  X左边比负 i：数列从小至大
				PointX = -CurrentX - osctcenter + xoffest_modify; //CurrentX：X轴坐标值转换 PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）

				    

                    period1 = Mathf.Abs(i) % Period;


                    // Sign gives ±1, and 1 at zero, so SineY is ±VerticalScale * Amplitude2.
                    SineY = VerticalScale * Amplitude2 *Mathf.Sign(Mathf.Sin((Mathf.PI*2)/SweepScale * AngularFreq * CurrentX));


                    if (period1 < dutytmp)
                    {
                        PointY = (VerticalScale * 2*Amplitude2) * fenbushu*(1 - Mathf.Exp(-(period1 * RC_xishu))) - Amplitude2 * vol_ch1;
                    }
                    else
                    {
                        period1 = period1 - dutytmp;
                        PointY = -1 * (VerticalScale * 2 * Amplitude2) *  fenbushu * (1 - Mathf.Exp(-(period1 * RC_xishu))) + Amplitude2 * vol_ch1;

                    }
                	// The curve is subtracted from the square, and only then is osc_vcenter +
                	// yoffest1 added. No OffsetScale term enters this trace.
                	PointY = SineY - PointY + osc_vcenter + yoffest1;
		 	if (PointY > osc_ylimit1) PointY = osc_ylimit1;
			if (PointY < osc_ylimit2) PointY = osc_ylimit2;


                    points1.Add(new Vector3(PointX, PointY, 0.3733f));

                }

            //X右边
            for (int i = 0; i <= X_allpoint -  q; i++)
            {

				CurrentX = i * -x_point;              //  X左边比满 i：数列从小至大
				PointX = -CurrentX - osctcenter + xoffest_modify; //CurrentX：X轴坐标值转换 PointX：转为直角坐标（以gnd1 0.3124 槽口后0.0941）

            // As in drawRC3, the right part counts Period - (i % Period), so its phase runs
            // backwards from the edge.
            period1 = i%Period;

            period1 = Period - period1;


                SineY = VerticalScale * Amplitude2 *Mathf.Sign(Mathf.Sin((Mathf.PI*2)/SweepScale * AngularFreq * CurrentX));

                    if (period1 < dutytmp)
                    {
                        PointY = (VerticalScale * 2*Amplitude2) * fenbushu * (1-Mathf.Exp(-(period1 * RC_xishu))) - Amplitude2 * vol_ch1;
                    }
                    else
                    {
                        period1 = period1 - dutytmp;
                        PointY = -1 * (VerticalScale * 2*Amplitude2) * fenbushu * (1 - Mathf.Exp(-(period1 * RC_xishu))) + Amplitude2 * vol_ch1;

                    }

			PointY =SineY - PointY+osc_vcenter+yoffest1;
		 	if (PointY > osc_ylimit1) PointY = osc_ylimit1;
			if (PointY < osc_ylimit2) PointY = osc_ylimit2;
                
 		            
 		            points1.Add(new Vector3(PointX, PointY, 0.3733f));
             }


                line1 = new VectorLine("Line1", points1, texture1, Line_width, LineType.Continuous);
                line1.Draw3DAuto();


			// 峰峰值显示 修正


			float hvppz_modify = AmplitudeValue * VoltScaleTable[AmplitudeUnitIndex];

		        	if (AmplitudeUnitIndex > 1)
				{
					switch (hboxing) // 提高檔時  波形實際電壓進一步修正
					{
			         
			       		case 1:
			       			hvppz_modify = v_value * 2;
			        		break;
			       		case 2:
			        		hvppz_modify = v_value / 0.707f;
			        		break;
			        	case 3:
			        		hvppz_modify = v_value * 1.732f / 0.707f;
			        		break;
			       		default:
			       			break;
					}

				}

				// The label uses 1 + T_RC, so a base of 1000 and T_RC 0.462 round to 1462 and show
				// "1.462V".
				T_RC = (hvppz_modify * (1 + T_RC));
								
				T_RC = (float)Math.Round(T_RC);
				if (T_RC < 1000 )
				{
				Channel2VoltageLabelAlt.GetComponent<Text>().text =  T_RC + "mV";
				Channel2VoltageLabel.GetComponent<Text>().text =  T_RC + "mV";
				}
				if (T_RC >= 1000)
				{
				Channel2VoltageLabel.GetComponent<Text>().text =  T_RC/1000  + "V";
				Channel2VoltageLabelAlt.GetComponent<Text>().text =  T_RC/1000  + "V";
				}

            }



}
