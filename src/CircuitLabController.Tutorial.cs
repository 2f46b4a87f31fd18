/*
 * Runs a guided tutorial as a step-by-step state machine that newuser advances each time it is
 * called. The field number selects one of seven level branches, and each branch keeps its own step
 * counter (test1 to test6). A step highlights a control with the faliang material, shows a prompt
 * in one of the task Text objects, and advances when banji, touchthing and that control's flag are
 * all true. The method reads those input flags but never assigns them; it writes only the
 * counters, newusertask, number, maxnumber and RedrawCh1. Finishing a level moves this object,
 * gives the next customN object its material and raises maxnumber, and level 7 ends the tutorial
 * by clearing newusertask and resetting number to 0.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;

public partial class CircuitLabController : MonoBehaviour
{
    //新用户
    void newuser()
    {
        // These six label and marker positions are reapplied on every call, even when newusertask
        // is false, so any other placement of these objects is overwritten at the next call.
        task1.transform.localPosition = new Vector3(0.029f, 0.975f, 0.4039f);
        task2.transform.localPosition = new Vector3(-0.267f, 1.134f, 0.4011f);
        task3.transform.localPosition = new Vector3(-1.04f, 1.12f, 0.368f);
        task4.transform.localPosition = new Vector3(-0.41f, 1f, 0.402f);
        task5.transform.localPosition = new Vector3(-0.401f, 1.034f, 0.586f);
        nextcustom.transform.localPosition = new Vector3(-0.904f, 1.189f, 0.316f);
        // While newusertask is false, nothing below runs and every step counter keeps its value;
        // only the number == 7 branch at the end sets it to false.
        if (newusertask == true)
        {
        // Level 1. The step blocks are separate if statements in ascending order, not else-if, so
        // when a step's condition is met and its counter is incremented, the next step's block
        // also runs in the same call and shows its prompt and highlight at once.
        if (number == 1)
        {
            // A counter of -1 is moved to 0 here, and the test1 == 0 block below then runs in the
            // same call; any other value passes through unchanged.
            if (test1 ==-1)
                {
                    test1++;
                }
            if (test1 == 0)
            {
                // While on this step, every call re-sets this object's local position, so it stays
                // here until the step is accepted.
                this.transform.localPosition = new Vector3(-0.2338753f, 0.7f, 1.276876f);
                // Highlights are only ever applied: once a control gets faliang, this method does
                // not give it another material later, so earlier highlights stay after their steps
                // are passed.
                hkaiguan.GetComponent<Renderer>().material = faliang;
                task1.GetComponent<Text>().text = "打开函数信号发生器";
                // Step 0 checks only banji and thkaiguan; unlike steps 1 to 11, it does not
                // require touchthing.
                if (banji == true && thkaiguan == true)
                {
                        Debug.Log("2222");
                    test1++;
                    task1.GetComponent<Text>().text = "";
                }
            }
            // Steps 1 to 5 all prompt on task2 and clear it on acceptance, but because the next
            // step's block runs right after, the cleared text is replaced by the next prompt in
            // the same call.
            if (test1 == 1)
            {
                Key5.GetComponent<Renderer>().material = faliang;
                task2.GetComponent<Text>().text = "请设置信号输入频率为5kHz";
                    // This log line runs on every call that waits at this step, not only when the
                    // step is first reached.
                    Debug.Log(test1+"test1");
                // The flags are read as they stand when the call happens; this method never resets
                // Key5Selected, so a value that is already true when step 1 is reached also
                // satisfies it.
                if (banji == true && Key5Selected == true&&touchthing==true)
                {
                    test1++;
                        task2.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 2)
            {
                // hxiangwei with thxiangwei is accepted both here, for the kHz unit, and at step
                // 5, for the Vpp unit; the two steps differ only in their prompt.
                hxiangwei.GetComponent<Renderer>().material = faliang;
                task2.GetComponent<Text>().text = "请选择单位kHz";
                    Debug.Log(test1 + "test1");
                if (banji == true && thxiangwei == true&&touchthing==true)
                {
                    test1++;
                        task2.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 3)
            {
                    // Steps 3 to 5 set the amplitude: hvpp selects it, Key2 enters the digit, and
                    // hxiangwei confirms the unit.
                    hvpp.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号幅度";
                    Debug.Log(test1 + "test1");
                    if (banji == true && thvpp == true&&touchthing==true)
                {
                    test1++;
                        task2.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 4)
            {
                Key2.GetComponent<Renderer>().material = faliang;
                task2.GetComponent<Text>().text = "设置幅度数值为2Vpp";
                    Debug.Log(test1 + "test1");
                    if (banji == true && Key2Selected == true&&touchthing==true)
                {
                    test1++;
                        task2.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 5)
            {
                hxiangwei.GetComponent<Renderer>().material = faliang;
                task2.GetComponent<Text>().text = "请请选择单位Vpp";
                    if (banji == true && thxiangwei == true&&touchthing==true)
                {
                    test1++;
                        task2.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 6)
            {
                // The on/off step prompts on task4, the only use of that label in level 1.
                honoff.GetComponent<Renderer>().material = faliang;
                task4.GetComponent<Text>().text = "设置信号源1模式输出";
                    if (banji == true && thonoff == true&&touchthing==true)
                {
                    test1++;
                        task4.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 7)
            {
                // From here on, this object sits at the position used for the oscilloscope steps;
                // the observe steps of this and later levels reuse the same vector.
                this.transform.localPosition = new Vector3(-0.890124f, 0.7f, 1.339876f);
                skaiguan.GetComponent<Renderer>().material = faliang;
                task3.GetComponent<Text>().text = "打开示波器";
                if (banji == true && tskaiguan == true && touchthing == true)
                {
                    test1++;
                        task3.GetComponent<Text>().text = "";
                }
            }
                if (test1 == 8)
                {
                    sautoset.GetComponent<Renderer>().material = faliang;
                    // Besides being highlighted, sautoset is rescaled; the scale is set again on
                    // each waiting call, and this method never sets it back.
                    sautoset.transform.localScale = new Vector3(0.7f, 0.36f, 0.6f);
                    task3.GetComponent<Text>().text = "点击autoset调节波形";
                    if (banji == true && tsautoset == true && touchthing == true)
                    {
                        test1++;
                        // RedrawCh1 is set only when autoset is accepted here and in step 18 of
                        // level 4. Nothing in this method clears it.
                        RedrawCh1 = true;
                        task3.GetComponent<Text>().text = "";
                    }
                }
                if (test1 == 9)
            {
                // This step marks its target by resizing ZoomToggleObject rather than by changing
                // its material, and advances on ZoomToggleEnabled.
                ZoomToggleObject.transform.localScale = new Vector3(0.06f, 0.06f, 0.002f);
                task3.GetComponent<Text>().text = "示波器右边第一个旋钮调节到增大状态";
                if (banji == true && ZoomToggleEnabled == true && touchthing == true)
                {
                    test1++;
                        task3.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 10)
            {
                // Steps 10 and 11 set the vertical and then the horizontal scale, each accepted
                // through its own flag, tsvscale then tstscale.
                svscale.GetComponent<Renderer>().material = faliang;
                task3.GetComponent<Text>().text = "调节幅度旋钮选择垂直灵敏度：500mV/格";
                if (banji == true && tsvscale == true && touchthing == true)
                {
                    test1++;
                        task3.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 11)
            {
                stscale.GetComponent<Renderer>().material = faliang;
                task3.GetComponent<Text>().text = "调节幅度旋钮选择水平灵敏度：50us/格";
                if (banji == true && tstscale == true && touchthing == true)
                {
                    test1++;
                        task3.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 12)
            {
                // Step 12 needs no input: it shows the observe prompt and advances at once, so
                // step 13 also runs in the same call.
                task3.GetComponent<Text>().text = "请观察波形";
                test1++;
            }
            if (test1 == 13)
            {
                this.transform.localPosition = new Vector3(-0.890124f, 0.7f, 1.339876f);
                // customsmark is placed next to the next-level label while waiting, then moved to
                // (200, 200, 200) once xiayiguan is seen.
                customsmark.transform.localPosition = new Vector3(-0.849f, 1.192f, 0.294f);
                nextcustom.GetComponent<Text>().text = "下一关";
                // Only banji and xiayiguan are checked here, without touchthing.
                if (banji == true && xiayiguan == true)
                {
                    test1++;
                        customsmark.transform.localPosition = new Vector3(200f, 200f, 200f);
                        nextcustom.GetComponent<Text>().text = "";
                }
            }
            if (test1 == 14)
            {
                    // This is the level's last step and it stays active: test1 is never
                    // incremented past 14 here, so each later call with number == 1 re-applies
                    // this position and material.
                    this.transform.localPosition = new Vector3(-1.500001f, 1.115f, 11.86f);
                    // Each level's final step gives the next custom object its material; level 1
                    // sets custom2, and levels 2 to 5 set custom3 to custom6 in turn.
                    custom2.GetComponent<Renderer>().material = materialcustom2;
                    // maxnumber is raised to number + 1 only if it is not already higher: with
                    // number 1 and maxnumber 1 it becomes 2, while a maxnumber of 4 stays 4.
                    if (maxnumber <= number)
                    {
                        maxnumber = number + 1;
                    }
                }
            }
            if (number == 2)
            {
                // Level 2 starts at test2 == 0, which is moved to 1 at once, so step 1 runs in the
                // same call.
                if (test2 == 0)
                {
                    test2++;
                }
                if (test2 == 1)
                {
                    this.transform.localPosition = new Vector3(-0.2338753f, 0.7f, 1.276876f);
                    hpinlv.GetComponent<Renderer>().material = faliang;
                    // hpinlv is enlarged to 1.4 on each axis as well as highlighted, and stays
                    // that size after the step.
                    hpinlv.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    task2.GetComponent<Text>().text = "选择调节频率的按钮";
                    if (banji == true && thpinlv == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 2)
                {
                    // Frequency entry is Key5 then hxiangwei for kHz, as in level 1, but here it
                    // comes after selecting hpinlv.
                    Key5.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号输入频率为5kHz";
                    Debug.Log(test2 + "test2");
                    if (banji == true && Key5Selected == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 3)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请选择单位kHz";
                    Debug.Log(test2 + "test2");
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 4)
                {
                    hvpp.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号幅度";
                    if (banji == true && thvpp == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 5)
                {
                    // Steps 5 to 8 enter the amplitude key by key: Key0, hpoint, Key5, then
                    // hxiangwei for the unit. The three key steps show the same prompt.
                    Key0.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为0.5Vpp";
                    if (banji == true && Key0Selected == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 6)
                {
                    hpoint.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为0.5Vpp";
                    if (banji == true && thpoint == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 7)
                {
                    Key5.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为0.5Vpp";
                    if (banji == true && Key5Selected == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 8)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请请选择单位Vpp";
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 9)
                {
                    // Steps 9 to 13 repeat the Key0, hpoint, Key5, hxiangwei sequence after
                    // selecting hoffest, so each of those four flags is accepted twice in this
                    // level.
                    hoffest.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置直流偏置";
                    if (banji == true && thoffest == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 10)
                {
                    Key0.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为0.5Vpp";
                    if (banji == true && Key0Selected == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 11)
                {
                    hpoint.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为0.5Vpp";
                    if (banji == true && thpoint == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 12)
                {
                    Key5.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为0.5Vpp";
                    if (banji == true && Key5Selected == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 13)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请请选择单位Vpp";
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test2++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 14)
                {
                    // Step 14 needs no input and falls straight into step 15 in the same call.
                    test2++;
                }
                if (test2 == 15)
                {
                    this.transform.localPosition = new Vector3(-0.890124f, 0.7f, 1.339876f);
                    // Unlike level 1, the next-level label, the observe prompt and customsmark are
                    // all set in one waiting step.
                    nextcustom.GetComponent<Text>().text = "下一关";
                    task3.GetComponent<Text>().text = "请观察波形";
                    customsmark.transform.localPosition = new Vector3(-0.849f, 1.192f, 0.294f);
                    if (banji == true && xiayiguan == true)
                    {
                        test2++;
                        customsmark.transform.localPosition = new Vector3(200f, 200f, 200f);
                        nextcustom.GetComponent<Text>().text = "";
                    }
                }
                if (test2 == 16)
                {
                    // Level 2's last step: test2 stays at 16, and every later call re-applies this
                    // position and custom3's material.
                    this.transform.localPosition = new Vector3(-1.500001f, 1.115f, 11.86f);
                    custom3.GetComponent<Renderer>().material = materialcustom3;
                    if (maxnumber <= number)
                    {
                        maxnumber = number + 1;
                    }
                }
            }
            if (number == 3)
            {
                // Steps 0 and 1 both advance unconditionally, so a call that finds test3 at 0 runs
                // steps 0, 1 and 2 together, and step 2's position overwrites step 1's before the
                // call returns.
                if (test3==0)
                {
                    test3++;
                }
                if (test3 == 1)
                {
                    this.transform.localPosition = new Vector3(-0.378f, 1.085f, 0.922f);
                    test3++;
                }
                if (test3 == 2)
                {
                    this.transform.localPosition = new Vector3(-0.2338753f, 0.7f, 1.276876f);
                    // Pulse output selection: hpluse is scaled and highlighted, and this prompt
                    // goes to task1 instead of task2.
                    hpluse.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    hpluse.GetComponent<Renderer>().material = faliang;
                    task1.GetComponent<Text>().text = "设置函数信号发生器输出单向正脉冲信号";
                    if (banji == true && thpluse == true && touchthing == true)
                    {
                        test3++;
                        task1.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 3)
                {
                    // Steps 3 to 5 repeat level 1's amplitude entry: hvpp, Key2, then hxiangwei.
                    hvpp.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号幅度";
                    Debug.Log(test3 + "test3");
                    if (banji == true && thvpp == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 4)
                {
                    Key2.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为2Vpp";
                    Debug.Log(test3 + "test3");
                    if (banji == true && Key2Selected == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 5)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请请选择单位Vpp";
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 6)
                {
                    // Steps 6 to 8 set the offset: hoffest selects it, Key1 enters the digit, and
                    // hxiangwei confirms the unit.
                    hoffest.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置直流偏置";
                    if (banji == true && thoffest == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 7)
                {
                    Key1.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为1Vpp";
                    if (banji == true && Key1Selected == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 8)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请请选择单位Vpp";
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 9)
                {
                    // Duty cycle: hquxiao is scaled and selected, Key5 and Key0 are entered, and
                    // hoffest is pressed again, here accepted as the percent key.
                    hquxiao.GetComponent<Renderer>().material = faliang;
                    hquxiao.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    task2.GetComponent<Text>().text = "请调节占空比";
                    if (banji == true && thquxiao == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 10)
                {
                    Key5.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置占空比为50%";
                    if (banji == true && Key5Selected == true && touchthing == true)
                    {
                        // Steps 10 and 11 leave task2 in place on acceptance; both show the same
                        // prompt, and step 12 overwrites it.
                        test3++;
                    }
                }
                if (test3 == 11)
                {
                    Key0.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置占空比为50%";
                    if (banji == true && Key0Selected == true && touchthing == true)
                    {
                        test3++;
                    }
                }
                if (test3 == 12)
                {
                    hoffest.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请选择百分号";
                    if (banji == true && thoffest == true && touchthing == true)
                    {
                        test3++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test3 == 13)
                {
                    // No input needed: this moves this object to the observe position, shows the
                    // prompt and advances, so step 14 runs in the same call.
                    this.transform.localPosition = new Vector3(-0.890124f, 0.7f, 1.339876f);
                    task3.GetComponent<Text>().text = "请观察波形";
                    test3++;
                }
                if (test3 == 14)
                {
                    customsmark.transform.localPosition = new Vector3(-0.849f, 1.192f, 0.294f);
                    nextcustom.GetComponent<Text>().text = "下一关";
                    if (banji == true && xiayiguan == true)
                    {
                        // Here customsmark is moved away and the label cleared before the counter
                        // is incremented; the order does not change the result, because nothing in
                        // between reads them.
                        customsmark.transform.localPosition = new Vector3(200f, 200f, 200f);
                        nextcustom.GetComponent<Text>().text = "";
                        test3++;
                    }
                }
                if (test3 == 15)
                {
                    // Level 3's last step: test3 stays at 15, and every later call re-applies this
                    // position and custom4's material.
                    this.transform.localPosition = new Vector3(-1.500001f, 1.115f, 11.86f);
                    custom4.GetComponent<Renderer>().material = materialcustom4;
                    if (maxnumber <= number)
                    {
                        maxnumber = number + 1;
                    }
                }
            }
            if (number == 4)
            {
                if (test4 == 0)
                {
                    // cd2() is called only on the call that finds test4 at 0, because this step
                    // increments unconditionally; step 1 then runs in the same call.
                    cd2();
                    this.transform.localPosition = new Vector3(-0.2338753f, 0.7f, 1.276876f);
                    test4++;
                }
                if (test4 == 1)
                {
                    hpinlv.GetComponent<Renderer>().material = faliang;
                    hpinlv.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    task2.GetComponent<Text>().text = "选择调节频率的按钮";
                    if (banji == true && thpinlv == true && touchthing == true)
                    {
                        test4++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 2)
                {
                    // 20 kHz is entered as Key2 then Key0, then hxiangwei for the unit.
                    Key2.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号输入频率为20kHz";
                    if (banji == true && Key2Selected == true && touchthing == true)
                    {
                        test4++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 3)
                {
                    Key0.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号输入频率为20kHz";
                    if (banji == true && Key0Selected == true && touchthing == true)
                    {
                        test4++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 4)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请选择单位kHz";
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test4++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 5)
                {
                    // Steps 5 to 7 set the amplitude with hvpp, Key5, then hxiangwei.
                    hvpp.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号幅度";
                    if (banji == true && thvpp == true && touchthing == true)
                    {
                        test4++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 6)
                {
                    Key5.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "设置幅度数值为5Vpp";
                    if (banji == true && Key5Selected == true && touchthing == true)
                    {
                        test4++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 7)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请请选择单位Vpp";
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test4++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 8)
                {
                    // Resistor setup moves this object to a third position and prompts on task5.
                    // Steps 8 to 16 do not clear task5 on acceptance, so each new prompt replaces
                    // the previous one.
                    this.transform.localPosition = new Vector3(-0.579f, 1.029f, 0.92f);
                    dianzu.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "点击电阻调节其阻值";
                    if (banji == true && ResistorModeSelected == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 9)
                {
                    // 10 kΩ is entered as InputKey1, InputKey0, jrko for the unit, and jrqueren to
                    // confirm. Steps 10 and 11 set no text, so this prompt stays up while
                    // InputKey0 and jrko are pressed.
                    InputKey1.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "设置电阻值为10千欧";
                    if (banji == true && ResistanceDigit1Pressed == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 10)
                {
                    InputKey0.GetComponent<Renderer>().material = faliang;
                    if (banji == true && ResistanceDigit0Pressed == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 11)
                {
                    jrko.GetComponent<Renderer>().material = faliang;
                    if (banji == true && ResistanceKiloOhmPressed == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 12)
                {
                    task5.GetComponent<Text>().text = "请按下确认键";
                    jrqueren.GetComponent<Renderer>().material = faliang;
                    if (banji == true && tjrqueren == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 13)
                {
                    // Capacitor setup has the same shape as the resistor's: dianrong, then CapKey1
                    // and CapKey0, jcnf for the unit, and jcqueren to confirm.
                    dianrong.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "按下电容元件";
                    if (banji == true && tdianrong == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 14)
                {
                    CapKey1.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "请设置电容值为10nf";
                    if (banji == true && CapacitanceDigit1Pressed == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 15)
                {
                    // Step 15 sets no text, so step 14's prompt stays visible while CapKey0 is
                    // pressed.
                    CapKey0.GetComponent<Renderer>().material = faliang;
                    if (banji == true && CapacitanceDigit0Pressed == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if (test4 == 16)
                {
                    task5.GetComponent<Text>().text = "请设置单位为nF";
                    jcnf.GetComponent<Renderer>().material = faliang;
                    if (banji == true && CapacitanceNanoFaradPressed == true && touchthing == true)
                    {
                        test4++;
                    }
                }
                if(test4==17)
                {
                    task5.GetComponent<Text>().text = "请按下确认键";
                    // Step 17 is the only step of the component setup that clears task5 when
                    // accepted.
                    jcqueren.GetComponent<Renderer>().material = faliang;
                    if (banji == true && tjcqueren == true && touchthing == true)
                    {
                        test4++;
                        task5.GetComponent<Text>().text = "";
                    }
                }
                // After autoset is accepted, RedrawCh1 is set and the next step moves to the
                // observe view.
                if (test4==18)
                {
                    sautoset.GetComponent<Renderer>().material = faliang;
                    sautoset.transform.localScale = new Vector3(0.7f, 0.36f, 0.6f);
                    task3.GetComponent<Text>().text = "点击autoset调节波形";
                    if (banji == true && tsautoset == true && touchthing == true)
                    {
                        test4++; RedrawCh1 = true;
                        task3.GetComponent<Text>().text = "";
                    }
                }
                if (test4 == 19)
                {
                    // As in level 2, the observe prompt, the next-level label and customsmark
                    // appear together in one waiting step.
                    this.transform.localPosition = new Vector3(-0.890124f, 0.7f, 1.339876f);
                    task3.GetComponent<Text>().text = "请观察波形";
                    nextcustom.GetComponent<Text>().text = "下一关";
                    customsmark.transform.localPosition = new Vector3(-0.849f, 1.192f, 0.294f);
                    if (banji == true && xiayiguan == true)
                    {
                        customsmark.transform.localPosition = new Vector3(200f, 200f, 200f);
                        nextcustom.GetComponent<Text>().text = "";
                        test4++;
                    }
                }
                if (test4 == 20)
                {
                    // Level 4's last step: test4 stays at 20, and every later call re-applies this
                    // position and custom5's material.
                    this.transform.localPosition = new Vector3(-1.500001f, 1.115f, 11.86f);
                    custom5.GetComponent<Renderer>().material = materialcustom5;
                    if (maxnumber <= number)
                    {
                        maxnumber = number + 1;
                    }
                }
            }
            if (number == 5)
            {
                // Level 5 repeats level 2's frequency steps (hpinlv, Key5, hxiangwei) and then
                // level 4's resistor and capacitor flow with other values.
                if (test5 == 0)
                {
                    test5++;
                }
                if (test5 == 1)
                {
                    this.transform.localPosition = new Vector3(-0.2338753f, 0.7f, 1.276876f);
                    hpinlv.GetComponent<Renderer>().material = faliang;
                    hpinlv.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    task2.GetComponent<Text>().text = "选择调节频率的按钮";
                    if (banji == true && thpinlv == true && touchthing == true)
                    {
                        test5++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test5 == 2)
                {
                    Key5.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请设置信号输入频率为5kHz";
                    if (banji == true && Key5Selected == true && touchthing == true)
                    {
                        test5++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test5 == 3)
                {
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    task2.GetComponent<Text>().text = "请选择单位kHz";
                    if (banji == true && thxiangwei == true && touchthing == true)
                    {
                        test5++;
                        task2.GetComponent<Text>().text = "";
                    }
                }
                if (test5 == 4)
                {
                    this.transform.localPosition = new Vector3(-0.579f, 1.029f, 0.92f);
                    dianzu.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "点击电阻调节其阻值";
                    if (banji == true && ResistorModeSelected == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 5)
                {
                    // 20 kΩ is entered as InputKey2, InputKey0, jrko, then jrqueren.
                    InputKey2.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "设置电阻值为20千欧";
                    if (banji == true && ResistanceDigit2Pressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 6)
                {
                    InputKey0.GetComponent<Renderer>().material = faliang;
                    if (banji == true && ResistanceDigit0Pressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 7)
                {
                    jrko.GetComponent<Renderer>().material = faliang;
                    if (banji == true && ResistanceKiloOhmPressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 8)
                {
                    task5.GetComponent<Text>().text = "请按下确认键";
                    jrqueren.GetComponent<Renderer>().material = faliang;
                    if (banji == true && tjrqueren == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 9)
                {
                    dianrong.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "按下电容元件";
                    if (banji == true && tdianrong == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 10)
                {
                    // The capacitor value is keyed as CapKey0, jcpoint, CapKey4 and CapKey7, then
                    // jcnf and jcqueren. Each key has its own step, checked in that order, and
                    // steps 11 to 13 show no new prompt.
                    CapKey0.GetComponent<Renderer>().material = faliang;
                    task5.GetComponent<Text>().text = "请设置电容值为0.47nf";
                    if (banji == true && CapacitanceDigit0Pressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 11)
                {
                    jcpoint.GetComponent<Renderer>().material = faliang;
                    if (banji == true && CapacitancePointPressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 12)
                {
                    CapKey4.GetComponent<Renderer>().material = faliang;
                    if (banji == true && CapacitanceDigit4Pressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 13)
                {
                    CapKey7.GetComponent<Renderer>().material = faliang;
                    if (banji == true && CapacitanceDigit7Pressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 14)
                {
                    task5.GetComponent<Text>().text = "请设置单位为nF";
                    jcnf.GetComponent<Renderer>().material = faliang;
                    if (banji == true && CapacitanceNanoFaradPressed == true && touchthing == true)
                    {
                        test5++;
                    }
                }
                if (test5 == 15)
                {
                    task5.GetComponent<Text>().text = "请按下确认键";
                    jcqueren.GetComponent<Renderer>().material = faliang;
                    if (banji == true && tjcqueren == true && touchthing == true)
                    {
                        // task5 is cleared here because step 16 prompts on task3 and never writes
                        // task5 again.
                        task5.GetComponent<Text>().text = "";
                        test5++;
                    }
                }
                if (test5 == 16)
                {
                    this.transform.localPosition = new Vector3(-0.890124f, 0.7f, 1.339876f);
                    // huane is highlighted and ModeToggleEnabled accepted, with the prompt on
                    // task3, from the oscilloscope position.
                    huane.GetComponent<Renderer>().material = faliang;
                    task3.GetComponent<Text>().text = "请点击显示积分电路与微分电路转换按钮";
                    if (banji == true && ModeToggleEnabled == true && touchthing == true)
                    {
                        test5++;
                        task3.GetComponent<Text>().text = "";
                    }
                }
                if (test5 == 17)
                {
                    task3.GetComponent<Text>().text = "请观察波形";
                    this.transform.localPosition = new Vector3(-0.890124f, 0.7f, 1.339876f);
                    // This step shows customsmark and waits for xiayiguan, but unlike levels 1 to
                    // 4 it never writes nextcustom's text.
                    customsmark.transform.localPosition = new Vector3(-0.849f, 1.192f, 0.294f);
                    if (banji == true && xiayiguan == true)
                    {
                        task3.GetComponent<Text>().text = "";
                        customsmark.transform.localPosition = new Vector3(200f, 200f, 200f);
                        test5++;
                    }
                }
                if (test5 == 18)
                {
                    // Level 5 ends differently from levels 1 to 4: it sets the world position, not
                    // the local one, re-applies it on each waiting call, and once banji and
                    // return_menu are both true it moves this object and advances test5 to 19,
                    // where no block in this branch matches.
                    this.transform.position = new Vector3(50f, 50f, 50.5f);
                    custom6.GetComponent<Renderer>().material = materialcustom6;
                    if (maxnumber <= number)
                    {
                        // With number 5 and maxnumber 5, maxnumber becomes 6.
                        maxnumber = number + 1;
                    }
                    if (banji == true && return_menu == true)
                    {
                        this.transform.position = new Vector3(-0.579f, 1.06f, 0.974f);
                        test5++;
                    }
                }
            }
            if (number == 6)
            {
                // Level 6 uses its own labels task6 and task7. Step 0 calls cd3() and also waits
                // for input, so cd3() runs again on every call until tykaiguan is accepted, not
                // just once as cd2() does in level 4.
                if (test6 == 0)
                {
                    cd3();
                    this.transform.localPosition = new Vector3(-1.01f, 0.7f, -1.3f);
                    ykaiguan.GetComponent<Renderer>().material = faliang;
                    task7.GetComponent<Text>().text = "打开直流电压源";
                    if (banji == true && tykaiguan == true && touchthing == true)
                    {
                        test6++;
                        task7.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 1)
                {
                    VA_shift.GetComponent<Renderer>().material = faliang;
                    task7.GetComponent<Text>().text = "调节粗调按钮选择粗调";
                    if (banji == true && tshift == true && touchthing == true)
                    {
                        test6++;
                        task7.GetComponent<Text>().text = "";
                        // After acceptance VA_shift gets the cutiao material in place of faliang;
                        // this is the only spot in this method that gives a highlighted control
                        // another material afterwards.
                        VA_shift.GetComponent<Renderer>().material = cutiao;
                    }
                }
                if (test6 == 2)
                {
                    yv1adjust.GetComponent<Renderer>().material = faliang;
                    task7.GetComponent<Text>().text = "调节输出电压值为12.0V";
                    // Besides the touch flags, this step needs V1Setpoint to compare exactly equal
                    // to 11f as a float.
                    if (banji == true && tyv1adjust == true && touchthing == true && V1Setpoint == 11f)
                    {
                        test6++;
                        task7.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 3)
                {
                    youtput.GetComponent<Renderer>().material = faliang;
                    // youtput is enlarged to 1.4 on each axis as well as highlighted.
                    youtput.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    task7.GetComponent<Text>().text = "设置直流源输出";
                    if (banji == true && tyoutput == true && touchthing == true)
                    {
                        test6++;
                        task7.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 4)
                {
                    this.transform.localPosition = new Vector3(-0.408f, 1.1f, -1.155f);
                    task6.GetComponent<Text>().text = "观察并记下万用表电压值，待观察完后转换实验类型为零示法";
                    buttone.GetComponent<Renderer>().material = faliang;
                    // Steps 4 to 6 wait on the same button, buttone with tbuttone, and tell the
                    // presses apart by test3_type: 1 leaves step 4, 2 leaves step 5 and 3 leaves
                    // step 6. A press while test3_type holds another value does not advance.
                    if (banji == true && tbuttone == true && touchthing == true && test3_type == 1)
                    {
                        test6++;
                        task6.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 5)
                {
                    // Step 5 keeps step 4's position, since it sets none of its own; step 6 sets
                    // the same position again.
                    buttone.GetComponent<Renderer>().material = faliang;
                    task6.GetComponent<Text>().text = "转换实验类型为短路电流法";
                    if (banji == true && tbuttone == true && touchthing == true && test3_type == 2)
                    {
                        test6++;
                        task6.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 6)
                {
                    this.transform.localPosition = new Vector3(-0.408f, 1.1f, -1.155f);
                    task6.GetComponent<Text>().text = "观察并记下万用表电流值，待观察完后转换实验类型为伏安法";
                    buttone.GetComponent<Renderer>().material = faliang;
                    if (banji == true && tbuttone == true && touchthing == true && test3_type == 3)
                    {
                        test6++;
                        task6.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 7)
                {
                    this.transform.localPosition = new Vector3(-0.239f, 1.107f, -1.203f);
                    task6.GetComponent<Text>().text = "调节电阻箱阻值为10kΩ";
                    // Steps 7 and 8 both accept Dial10kSelected and differ only in Digit10k: 0
                    // leaves step 7 and 2 leaves step 8. Step 8 sets no position and keeps step
                    // 7's.
                    if (banji == true && Dial10kSelected == true && touchthing == true && Digit10k == 0)
                    {
                        test6++;
                        task6.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 8)
                {
                    task6.GetComponent<Text>().text = "观察并记下万用表电压电流值，再调节电阻值为30kΩ";
                    if (banji == true && Dial10kSelected == true && touchthing == true && Digit10k == 2)
                    {
                        test6++;
                        task6.GetComponent<Text>().text = "";
                    }
                }
                if (test6 == 9)
                {
                    task6.GetComponent<Text>().text = "观察并记下万用表电压电流值，计算内阻看是否与开路电压除以短路电流的值相等";
                    // customsmark is placed at a different position from the earlier levels, and
                    // acceptance needs only banji and xiayiguan.
                    customsmark.transform.localPosition = new Vector3(-0.195f, 1.256f, -0.386f);
                    if (banji == true && xiayiguan == true)
                    {customsmark.transform.localPosition = new Vector3(200f, 200f, 200f);
                        test6++;
                    }
                }
                if (test6 == 10)
                {
                    // Level 6's end clears task6 and rc1_logo, raises maxnumber, and holds this
                    // object at world position (50, 50, 50.5) on each call until return_menu, then
                    // moves it and advances to 11, where no block matches.
                    task6.GetComponent<Text>().text = "";
                    rc1_logo.GetComponent<Text>().text = "";
                    // With number 6 and maxnumber 6, maxnumber becomes 7.
                    if (maxnumber <= number)
                    {
                        maxnumber = number + 1;
                    }
                    this.transform.position = new Vector3(50f, 50f, 50.5f);
                    if (banji == true && return_menu == true)
                    {
                        this.transform.position = new Vector3(-0.579f, 1.06f, 0.974f);
                        test6++;
                    }
                }
            }
            if (number == 7)
            {
                // Level 7 has no steps: it turns newusertask off and resets number to 0, so later
                // calls do only the six position updates at the top. The counters test1 to test6
                // keep their values.
                newusertask = false;
                number = 0;
            }
        }
    }
}
