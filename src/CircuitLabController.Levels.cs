/*
 * Runs the lab's per-frame input toggles and the step-by-step flow of four experiments.
 * ApplyToggleInputs reads joystick buttons and banji-gated flags to flip direction and mode
 * booleans and swap knob materials. Two of those booleans are static, so every instance shares
 * them. customselete and pass_function use control.type, control.process1 and the shared move
 * counter to pick an experiment, show its task text, and advance move once the instrument fields
 * match what the step asks for. Finishing an experiment resets move to 1 and, unless
 * control.process2 has already moved past that experiment, raises process2 and reloads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vectrosity;

public partial class CircuitLabController : MonoBehaviour
{
    /// <summary>
    /// Current step inside the running experiment, starting at 1. One counter serves all four
    /// experiments. Each experiment's final block sets it back to 1, so the next experiment starts
    /// at its first step.
    /// </summary>
    public int move = 1;
    //示波器
    private  float  osctcenter = 0.836f;
    public float osc_ylimit1 = 1.14605f;
    public float osc_ylimit2 = 1.03303f;
    public float TimeBase = 0.0185f;
    public float VoltBase = 0.014f;
    /// <summary>
    /// Equals TimeBase divided by 100 (0.0185 / 100 = 0.000185).
    /// </summary>
    private float x_point = 0.000185f;
    public float timer_choose = 1.5f;
    public float timer_choose1 = 1.5f;
    public float timer_delay = 10.0f;
    public string thingname = "";
    public int test1 = -1;
    public float BaseResistance = 19.0901f;
    //测试1-4参数
    public int test3_type = 1;
    public bool trigger_ytomul = true;
    //直流电源
    public float PowerSource_norm_step = 1f;
    public float PowerSource_small_step = 0.1f;
    public float Amplitude=1f,AngularFreq=1f,Amplitude2=1f;
    /// <summary>
    /// 25 labels running from 1s down to 10ns in 1-2-5 steps, the same count as W_coefficient.
    /// </summary>
    private string[] TimeUnits= { "1s","500ms", "200ms", "100ms", "50ms", "20ms", "10ms", "5ms", "2ms", "1ms", "500us", "200us", "100us", "50us", "20us", "10us", "5us", "2us","1us","500ns","200ns","100ns","50ns","20ns","10ns"};
    /// <summary>
    /// 13 labels running from 1mv to 10v in 1-2-5 steps, the same count as A_coefficient.
    /// </summary>
    public string[] VoltUnits= { "1mv", "2mv", "5mv", "10mv", "20mv", "50mv", "100mv", "200mv", "500mv", "1v", "2v", "5v", "10v" };
    /// <summary>
    /// The step checks below compare this value. Steps that ask for a sine wave need 1, and steps
    /// that ask for a positive pulse need 4.
    /// </summary>
    public int hboxing=1;
    public int hfunction = 1;
    public float EntrySign=1f,DecimalDivisor=1f;
    /// <summary>
    /// Read through FreqUnitIndex, and the checks compare the label text itself, such as "KHZ". The
    /// fifth entry is empty, and FreqScaleTable has only four values.
    /// </summary>
    public string[] FrequencyUnits = { "MHZ", "KHZ", "HZ", "mHZ","" };
    /// <summary>
    /// Hertz per unit for the first four FrequencyUnits labels. With FreqUnitIndex 1 (KHZ), a
    /// FreqFactor of 5 is the 5 kHz that experiment 1 step B asks for.
    /// </summary>
    private float[] FreqScaleTable = {1000000f,1000f,1f,0.001f};
    public int FreqUnitIndex=1;
    public float FreqFactor=1f;
    public string[] AmplitudeUnits = { "mVpp", "Vpp", "mVrms", "Vrms" ,""};
    /// <summary>
    /// Lines up with the first four AmplitudeUnits labels. Vpp is 1000 times mVpp, and the two rms
    /// entries carry a 1.414 factor on the same base.
    /// </summary>
    public float[] VoltScaleTable = { 1f, 1000f, 1.414f,1414f};
    /// <summary>
    /// The checks compare this number together with the label at AmplitudeUnitIndex. A 0.5 V
    /// peak-to-peak target must therefore be entered as 500 with mVpp, because 0.5 with Vpp does
    /// not match.
    /// </summary>
    public float AmplitudeValue=1f;
    public int AmplitudeUnitIndex=1;
    /// <summary>
    /// DcOffset checks pair with this label at OffsetUnitIndex. An offset of 500 passes only under
    /// "mV", and an offset of 1 only under "V".
    /// </summary>
    public string[] ofesst = {"mV","V","","",""};
    /// <summary>
    /// Its first two values line up with ofesst's "mV" and "V", at 1 and 1000.
    /// </summary>
    public float[] hsod = { 1f, 1000f, 1f,1f };
    public int OffsetUnitIndex=1;
    /// <summary>
    /// Percent. The pulse steps check for exactly 50 or 30.
    /// </summary>
    public float DutyCycle=50f;
    public float osc_vcenter = 1.09f;
    private int X_allpoint = 499;
    private float Line_width = 2;
    public int EntryUnitIndex=2;
    /// <summary>
    /// Taken in order against TimeUnits, each entry is 0.5 divided by that label in seconds. For
    /// example, 1s gives 0.5, 100ms gives 5 and 10ns gives 50000000.
    /// </summary>
    private float[] W_coefficient= { 0.5f,1f, 2.5f,5f, 10f, 25f,50f,100f,250f,
                                      500f,1000f,2500f,5000f,10000f,25000f,50000f,100000f,250000f
                                      ,500000f,1000000f,2500000f,5000000f,10000000f,25000000f,50000000f};
    /// <summary>
    /// Taken in order against VoltUnits, each entry is 0.5 divided by that label in millivolts. For
    /// example, 1mv gives 0.5, 1v gives 0.0005 and 10v gives 0.00005.
    /// </summary>
    private float[] A_coefficient={ 0.5f, 0.25f, 0.1f, 0.05f, 0.025f,
                                    0.01f, 0.005f,0.0025f,0.001f,0.0005f,
                                    0.00025f,0.0001f,0.00005f};
    public float RdScale=1f;
    public float CapacitanceDivisor=1f;
    public float angley = -90f;
    /// <summary>
    /// Static, so the values stay shared and last across scene loads. Both start true, and the
    /// first toggle leaves them opposite to each other from then on.
    /// </summary>
    public static bool TurnClockwise =true,TurnAnticlockwise=true;
    private float timer = -1f;
    /// <summary>
    /// Each branch flips state rather than setting it. A flag that stays true for two calls
    /// therefore flips the state back, so the callers must clear or edge-detect these flags.
    /// </summary>
    private void ApplyToggleInputs()
    {
        // A type_interact of 1 shows the four control objects. Any other value hides them, though
        // the toggles below still run.
        if (control.type_interact == 1)
        {
            VA_shift.SetActive(true);
            huane.SetActive(true);
            bigsmall.SetActive(true);
            ZoomToggleObject.SetActive(true);
        }
        else
        {
            VA_shift.SetActive(false);
            huane.SetActive(false);
            bigsmall.SetActive(false);
            ZoomToggleObject.SetActive(false);
        }
        // One press of this button flips both shift and RcSwitchRequested together. If they start
        // out different, they stay different.
        if (Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            if (shift)
            {
                shift = false;
            }
            else
            {
                shift = true;
            }
            if (RcSwitchRequested)
            {
                RcSwitchRequested = false;
            }
            else
            {
                RcSwitchRequested = true;
            }
        }
        // Flips shift and swaps the material to match: cutiao when shift becomes false, xitiao
        // when it becomes true.
        if (banji && tshift)
        {
            if (shift)
            {
                shift = false;
                VA_shift.GetComponent<Renderer>().material = cutiao;
            }
            else
            {
                shift = true;
                VA_shift.GetComponent<Renderer>().material = xitiao;
            }
        }
        // Flips RcSwitchRequested on its own, without touching shift as JoystickButton1 does.
        // Experiment 3 also reads ModeToggleEnabled as a condition.
        if (banji && ModeToggleEnabled)
        {
            if (RcSwitchRequested)
            {
                RcSwitchRequested = false;
            }
            else
            {
                RcSwitchRequested = true;
            }
        }
        // TurnClockwise and TurnAnticlockwise are static and are always set as a pair. Every
        // instance of this class sees the same state.
        if (banji && ZoomToggleEnabled)
        {
            if (TurnClockwise)
            {
                ZoomToggleObject.GetComponent<Renderer>().material = ZoomOutMaterial;
                TurnAnticlockwise = true;
                TurnClockwise = false;
            }
            else
            {
                TurnAnticlockwise = false;
                ZoomToggleObject.GetComponent<Renderer>().material = zengda;
                TurnClockwise = true;
            }
        }
        // In this branch and in the JoystickButton2 branch below, adjust_small is always set to
        // the opposite of turn_up, so after any flip adjust_small equals !turn_up.
        if (banji && KnobToggleEnabled)
        {
            if (turn_up)
            {
                bigsmall.GetComponent<Renderer>().material = anticclockwise;
                adjust_small = true;
                turn_up = false;
            }
            else
            {
                adjust_small = false;
                bigsmall.GetComponent<Renderer>().material = clockwise;
                turn_up = true;
            }
        }
        // This and the next block both read the same button press. One press flips the supply's
        // up/down direction and the scope knobs' turn direction in the same frame.
        if (Input.GetKeyDown(KeyCode.JoystickButton2))
        {
            if (turn_up)
            {
                adjust_small = true;
                turn_up = false;
            }
            else
            {
                adjust_small = false;
                turn_up = true;
            }
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton2))
        {
            if (TurnClockwise)
            {
                TurnAnticlockwise = true;
                TurnClockwise = false;
            }
            else
            {
                TurnAnticlockwise = false;
                TurnClockwise = true;
            }
        }
    }
    /// <summary>
    /// Each custN selection resets the instruments and parks the view in front of the task board.
    /// It also records personweizhi, the spot the view returns to when the task board is closed.
    /// Only cust1 also sets the scope knobs to turn anticlockwise.
    /// </summary>
    private void customselete()
    {
        // Moves control.type from 2 to 3 and parks the view at a fixed spot before the cust checks
        // run. pass_function runs its flow only while type is 2.
        if (control.type == 2)
        {
            control.type = 3;
            transform.localPosition = new Vector3(-1.28f, 0.7f, 13.06f);
        }
        // Each cust flag is checked in turn. If more than one is set, later blocks overwrite
        // process1 and personweizhi, so the last true one wins.
        if (banji&&cust1)
        {
            hanguanji();
            shiguanji();
            ScopeOn = false;
            TurnAnticlockwise = true;
            TurnClockwise = false;
            transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
            taskmodel.SetActive(true);
            personweizhi = new Vector3(-0.563f, 0.7f, 1.317f);
            newusertask = true;
            // pass_function reads process1 to choose which experiment branch it runs.
            control.process1 = 1;
        }
        if (banji && cust2)
        {
            hanguanji();
            shiguanji();
            ScopeOn = false;
            transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
            taskmodel.SetActive(true);
            personweizhi = new Vector3(-0.563f, 0.7f, 1.317f);
            newusertask = true;
            control.process1 = 2;
        }
        if (banji && cust3)
        {
            hanguanji();
            shiguanji();
            ScopeOn = false;
            transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
            taskmodel.SetActive(true);
            personweizhi = new Vector3(-0.563f, 0.7f, 1.317f);
            newusertask = true;
            control.process1 = 3;
        }
        if (banji && cust4)
        {
            hanguanji();
            shiguanji();
            ScopeOn = false;
            transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
            taskmodel.SetActive(true);
            // The same return spot that the experiment 4 setup in pass_function uses, at the bench
            // behind the board.
            personweizhi = new Vector3( - 0.943f, 0.7f, - 1.743f);
            newusertask = true;
            control.process1 = 4;
        }
    }
    /// <summary>
    /// Does nothing unless control.type is 2. Each call shows the current step's task text. Once
    /// that step's checks pass, it places the marker and its label, and a confirming banji and
    /// xiayiguan then advances move and reopens the board.
    /// </summary>
    private void pass_function()
    {
        if(control.type == 2)
        {
            currenttask.SetActive(true);
            textcurrenttask.GetComponent<Text>().text = "当前任务";
            // Goes back to scene 1 with nextpass set. The experiment is left unfinished and
            // process2 is unchanged.
            if (banji&&t_returnselect)
            {
                control.nextpass = true;
                SceneManager.LoadScene(1);
            }
            if(banji && t_currenttask)
            {
                taskmodel.SetActive(true);
                // Saves the current world position so that t_taskback can restore it when the
                // board closes.
                personweizhi = transform.position;
                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                // In experiment 4 the gyroscope component is switched off while the board is
                // open, so device rotation does not turn the view away from it.
                if(control.process1 == 4)
                {
                    GameObject.Find("person").GetComponent<gyroscope>().enabled = false;
                    transform.localRotation = Quaternion.Euler(0,0,0);
                }
            }
            if (banji&&t_taskback)
            {
                taskmodel.SetActive(false);
                transform.position = personweizhi;
                // The gyroscope component is re-enabled here. The view is turned to face 180
                // degrees first, because experiment 4 works at the bench behind the board.
                if (control.process1 == 4)
                {
                    GameObject.Find("person").GetComponent<gyroscope>().enabled = false;
                    transform.localRotation = Quaternion.Euler(0, 180, 0);
                    GameObject.Find("person").GetComponent<gyroscope>().enabled = true;
                }
            }
            // control.customstart acts as a one-shot. Each branch clears it inside its setup
            // block, so resetting the instruments, placing the view and writing the heading happen
            // once per start.
            if (control.process1 == 1)//判断是否在实验一
            {
                if (control.customstart)
                {
                    control.customstart = false;
                    cd1();
                    hanguanji();
                    shiguanji();
                    ScopeOn = false;
                    TurnAnticlockwise = true;
                    TurnClockwise = false;
                    transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                    taskmodel.SetActive(true);
                    personweizhi = new Vector3(-0.563f, 0.7f, 1.317f);
                    newusertask = true;
                    task.GetComponent<Text>().text = "实验一";
                    task11.GetComponent<Text>().text = "熟悉示波器和函数信号发生器的使用，要求示波器屏幕显示信号在不超出屏幕范围的情况下尽量最大，且波形为2~3个周期。完成以下实验内容A、B、C、D：";
                }
                    // Step A needs a 1 kHz sine wave (FreqFactor 1 under KHZ) at 60 mVpp with zero
                    // DcOffset. Every field is compared with ==, so the same amplitude entered as
                    // 0.06 Vpp does not pass.
                    if (move == 1)
                    {
                        task22.GetComponent<Text>().text = "A.函数信号发生器输出正弦波信号，设定其频率1KHZ、峰峰值为60mVpp、直流偏移为0V，用示波器观测函数信号发生器的输出信号，记录信号源和示波器测量数据。";
                        if (OutputEnabled && hboxing == 1 && FreqFactor == 1f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 60f && AmplitudeUnits[AmplitudeUnitIndex] == "mVpp" && DcOffset == 0f && thboxingshuchu)
                        {
                        Debug.Log("YYYx");
                            // The "next" marker appears only while the scope is on.
                            if (ScopeOn)
                            {
                                customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                                nextcustom.GetComponent<Text>().text = "下一步";
                                if(banji && xiayiguan)
                                {
                                    move++;
                                    taskmodel.SetActive(true);
                                    // The spot is saved before the jump to the board, so closing
                                    // the board through t_taskback returns the view to where the
                                    // user was working.
                                    personweizhi = transform.position;
                                    transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                    // Parks the marker at (200, 200, 200), away from the board,
                                    // and clears its label until the next step's checks pass.
                                    customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                    nextcustom.GetComponent<Text>().text = "";
                                }
                                
                            }
                        }
                    }
                    if (move == 2)
                    {
                        task22.GetComponent<Text>().text = "B、函数信号发生器输出正弦波信号，设定其频率5KHZ、峰峰值为0.5V、直流偏移为0.5V，用示波器观测函数信号发生器的输出信号，记录信号源和示波器测量数据。";
                        // Step B asks for 0.5 V peak-to-peak and 0.5 V offset. These must be
                        // entered as 500 under mVpp and 500 under the "mV" offset unit, with
                        // FreqFactor 5 under KHZ.
                        if (OutputEnabled && hboxing == 1 && FreqFactor == 5f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 500f && AmplitudeUnits[AmplitudeUnitIndex] == "mVpp" && DcOffset == 500f && ofesst[OffsetUnitIndex] == "mV" && thboxingshuchu&& ScopeOn)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一步";
                            if (banji&&xiayiguan)
                            {
                                move++;
                                taskmodel.SetActive(true);
                                personweizhi = transform.position;
                                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                nextcustom.GetComponent<Text>().text = "";
                            }
                        }
                    }
                    if (move == 3)
                    {
                        task22.GetComponent<Text>().text = "C.函数信号发生器输出单向正脉冲信号，设定其周期为0.1ms、峰峰值为2V、占空比为50%、直流偏移为零，用示波器观测函数信号发生器的输出信号，记录信号源和示波器测量数据。";
                        // Step C asks for a 0.1 ms period, which is 10 kHz, so FreqFactor must be
                        // 10 under KHZ. It also needs the pulse waveform (hboxing 4), 2 Vpp, 50 %
                        // duty cycle and zero offset.
                        if (OutputEnabled && hboxing == 4 && FreqFactor == 10f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 2f && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && DcOffset == 0f && DutyCycle == 50f && thboxingshuchu&& ScopeOn)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一步";
                            if (banji&&xiayiguan)
                            {
                                move++;
                                taskmodel.SetActive(true);
                                personweizhi = transform.position;
                                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                nextcustom.GetComponent<Text>().text ="";
                            }

                    }
                }
                    if (move == 4)
                    {
                        task22.GetComponent<Text>().text = "D.函数信号发生器输出单向正脉冲信号，设定其周期为1ms、峰峰值为2V、占空比为30%、直流偏移为1V，用示波器观测函数信号发生器的输出信号，记录信号源和示波器测量数据，并计算其实际直流分量。";
                        // Step D asks for a 1 ms period, which is 1 kHz, so FreqFactor must be 1
                        // under KHZ. It also needs 2 Vpp, a 30 % duty cycle and an offset of 1
                        // under "V".
                        if (OutputEnabled && hboxing == 4 && FreqFactor == 1f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 2f && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && DcOffset == 1f && DutyCycle == 30f && ofesst[OffsetUnitIndex] == "V" && thboxingshuchu&& ScopeOn)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一关";
                            // The last step only plays the music and moves to 5. It does not
                            // reopen the board or save a position. The move == 5 block below runs
                            // in the same call.
                            if (banji&&xiayiguan)
                            {
                                victorymusic.Play();
                                move++;
                            }
                        }
                    }
                    // Sets move back to 1 for whichever experiment runs next. process2 is raised
                    // and scene 1 is loaded only when process2 has not passed process1. On a
                    // replay of an earlier experiment, only the board opens.
                    if (move == 5)
                    {
                        move = 1;
                        taskmodel.SetActive(true);
                        customsmark.transform.localPosition = new Vector3(200, 200, 200);
                        nextcustom.GetComponent<Text>().text = "";
                        if (control.process2 <= control.process1)
                        {
                            control.process2 = control.process1 + 1;
                            control.nextpass = true;
                            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
                        }


                    }
            }
                // Experiment 2 uses the same cd1 setup as experiment 1. Unlike experiment 1, it
                // sets neither newusertask nor the turn flags.
                if (control.process1 == 2)
                {
                    if (control.customstart)
                    {
                        cd1();
                        control.customstart = false;
                        hanguanji();
                        shiguanji();
                        ScopeOn = false;
                        transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                        taskmodel.SetActive(true);
                        personweizhi = new Vector3(-0.563f, 0.7f, 1.317f);
                        task.GetComponent<Text>().text = "实验二";
                        task11.GetComponent<Text>().text = "用1kΩ的电阻和0.1μF的电容组成一个RC移相网络，输入正弦波频率1KHZ、峰峰值为1V。";
                    }
                    if (move == 1)
                    {
                        task22.GetComponent<Text>().text = "A．双踪法测试输入信号ui和电阻上信号uR的相位差，如图1所示。记录信号源和示波器测量数据，列出相位差计算过程。";
                        // rvalue must be exactly 1000, for 1 kΩ. cvalue must sit in the open
                        // window 0.0099 to 0.0101 around 0.01, which stands for the 0.1 µF in the
                        // task text. The nested ifs below act as one combined condition.
                        if (rvalue == 1000 && cvalue < 0.0101 && cvalue > 0.0099)
                        {
                        Debug.Log("ggggg");
                        if (OutputEnabled&&hboxing==1)
                            {
                            Debug.Log("gkkgg");
                            if(FreqFactor == 1 && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 1 && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && thboxingshuchu)
                                {

                                Debug.Log("rrrrrg");
                                    // Step A needs both tl_active and tl1_active. Step B needs
                                    // those two plus txy_active.
                                    if (ScopeOn && tl_active && tl1_active)
                                    {
                                    Debug.Log("wwwww");
                                    customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                                        nextcustom.GetComponent<Text>().text = "下一步";
                                        if (banji&&xiayiguan)
                                        {
                                            move++;
                                            taskmodel.SetActive(true);
                                            personweizhi = transform.position;
                                            transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                            customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                            nextcustom.GetComponent<Text>().text = "";
                                         }
                                    }
                                }
                            }
                        }
                    }
                    if (move == 2)
                    {
                        task22.GetComponent<Text>().text = "B．椭圆法测试输入信号ui和电容上信号uC的相位差，如图2所示。记录信号源和示波器测量数据，列出相位差计算过程。";
                        // Same circuit and source settings as step A, folded into one condition
                        // with the extra txy_active requirement.
                        if (rvalue == 1000 && cvalue < 0.0101 && cvalue > 0.0099 && OutputEnabled && hboxing == 1 && FreqFactor == 1f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 1 && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && thboxingshuchu && ScopeOn && tl_active && tl1_active&&txy_active)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一关";
                            if (banji&&xiayiguan)
                            {
                                move++;
                                victorymusic.Play();
                            }

                        }
                    }
                    // Same end-of-experiment handling as experiment 1: move returns to 1, and the
                    // scene loads only when process2 has not passed process1.
                    if (move == 3)
                    {
                        move = 1;
                    taskmodel.SetActive(true);
                    customsmark.transform.localPosition = new Vector3(200, 200, 200);
                    nextcustom.GetComponent<Text>().text = "";
                    if (control.process2 <= control.process1)
                        {
                            control.process2 = control.process1 + 1;
                            control.nextpass = true;
                            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
                        }
                        
                    }
                }
                // Experiment 3 sets up with cd2 instead of cd1.
                if (control.process1 == 3)
                {
                    if (control.customstart)
                    {
                        cd2();
                        control.customstart = false;
                        hanguanji();
                        shiguanji();
                        ScopeOn = false;
                        transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                        taskmodel.SetActive(true);
                        personweizhi = new Vector3(-0.563f, 0.7f, 1.317f);
                        task.GetComponent<Text>().text = "实验三";
                        task11.GetComponent<Text>().text = "进一步熟悉示波器和信号源的使用，掌握利用示波器进行一阶RC构成的微分和积分电路参数测试的方法。完成以下实验内容：";
                    }
                    if (move == 1)
                    {
                        task22.GetComponent<Text>().text = "A.用10KΩ电阻和10nF电容组成一阶RC积分电路，电路如图3所示。\n①输入f = 20KHZ、幅度为5V、占空比为50 % 的单向正脉冲信号。如图3所示，用示波器观测一阶RC积分电路的输入和输出信号，并记录信号源和示波器测量数据。\n②输入信号频率改为f = 2KHZ，重复①操作。";
                        // Part A ① needs exactly 10000 for 10 kΩ and cvalue between 0.00099 and
                        // 0.0011 for 10 nF. This is one tenth of the 100 nF window. It also needs
                        // a 20 kHz, 5 Vpp pulse at 50 % duty cycle, with ModeToggleEnabled false.
                        // Steps 3 and 4 require it true.
                        if (rvalue == 10000 && cvalue > 0.00099 && cvalue < 0.0011&&OutputEnabled && hboxing == 4 && FreqFactor == 20f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 5f && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && DutyCycle == 50f && thboxingshuchu&& ScopeOn && !ModeToggleEnabled)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一步";
                            if (banji&&xiayiguan)
                            {
                                move++;
                                taskmodel.SetActive(true);
                                personweizhi = transform.position;
                                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                nextcustom.GetComponent<Text>().text = "";
                            // On this step's confirmation, custom4 gets materialcustom4 and
                            // process2 is raised past this experiment. Both happen before steps 2
                            // to 4 are done.
                            custom4.GetComponent<Renderer>().material = materialcustom4;
                            if (control.process2<= control.process1)
                                {
                                    control.process2 = control.process1 + 1;
                                }
                            }
                        }
                    }
                    if (move == 2)
                    {
                        task22.GetComponent<Text>().text = "A.用10KΩ电阻和10nF电容组成一阶RC积分电路，电路如图3所示。\n①输入f = 20KHZ、幅度为5V、占空比为50 % 的单向正脉冲信号。如图3所示，用示波器观测一阶RC积分电路的输入和输出信号，并记录信号源和示波器测量数据。\n②输入信号频率改为f = 2KHZ，重复①操作。";
                    // Part A ② repeats the checks of step 1 with FreqFactor 2, for 2 kHz. It shows
                    // the same task text.
                    if (rvalue == 10000 && cvalue > 0.00099 && cvalue < 0.0011 && OutputEnabled && hboxing == 4 && FreqFactor == 2f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 5f && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && DutyCycle == 50f && thboxingshuchu && ScopeOn && !ModeToggleEnabled)
                    {
                        customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                        nextcustom.GetComponent<Text>().text = "下一步";
                        if (banji && xiayiguan)
                        {
                            move++;
                            taskmodel.SetActive(true);
                            personweizhi = transform.position;
                            transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                            customsmark.transform.localPosition = new Vector3(200, 200, 200);
                            nextcustom.GetComponent<Text>().text = "";
                        }
                    }
                }
                    if (move == 3)
                    {
                        task22.GetComponent<Text>().text = "B.用20KΩ电阻和0.47nF电容组成一阶RC微分电路，电路如图4所示。\n①输入f = 5KHZ、幅度为5V、占空比为50 % 的单向正脉冲信号。如图4所示，用示波器观测一阶RC微分电路的输入和输出信号，并记录信号源和示波器测量数据。\n②改为C为100nF，重复①操作。\n③在满足微分电路条件的波形中测量时间常数，并记录数据。";
                        // Part B ① needs exactly 20000 for 20 kΩ and cvalue between 0.0000465 and
                        // 0.0000475 for 0.47 nF. It also needs a 5 kHz, 5 Vpp pulse at 50 % duty
                        // cycle, with ModeToggleEnabled true.
                        if (rvalue == 20000 && cvalue > 0.0000465 && cvalue < 0.0000475&&OutputEnabled && hboxing == 4 && FreqFactor == 5f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 5f && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && DutyCycle == 50f && thboxingshuchu && ScopeOn&& ModeToggleEnabled)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一步";
                            if(banji&&xiayiguan)
                            {
                                move++;
                                taskmodel.SetActive(true);
                                personweizhi = transform.position;
                                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                nextcustom.GetComponent<Text>().text = "";
                            }
                    }
                }
                if (move == 4)
                {
                    task22.GetComponent<Text>().text = "B.用20KΩ电阻和0.47nF电容组成一阶RC微分电路，电路如图4所示。\n①输入f = 5KHZ、幅度为5V、占空比为50 % 的单向正脉冲信号。如图4所示，用示波器观测一阶RC微分电路的输入和输出信号，并记录信号源和示波器测量数据。\n②改为C为100nF，重复①操作。\n③在满足微分电路条件的波形中测量时间常数，并记录数据。";
                    // The capacitance window here is 0.0099 to 0.0101, the 100 nF of part 2. The
                    // resistance and source checks are the same as in step 3.
                    if (rvalue == 20000 && cvalue >0.0099  && cvalue < 0.0101&& OutputEnabled && hboxing == 4 && FreqFactor == 5f && FrequencyUnits[FreqUnitIndex] == "KHZ" && AmplitudeValue == 5f && AmplitudeUnits[AmplitudeUnitIndex] == "Vpp" && DutyCycle == 50f && thboxingshuchu && ScopeOn && ModeToggleEnabled)
                    {
                        customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                        nextcustom.GetComponent<Text>().text = "下一关";
                        if (banji&&xiayiguan)
                        {
                            move++;
                            victorymusic.Play();
                        }
                    }
                }
                    if (move == 5)
                    {
                        move = 1;
                    taskmodel.SetActive(true);
                    customsmark.transform.localPosition = new Vector3(200, 200, 200);
                    nextcustom.GetComponent<Text>().text = "";
                    // Step A already raised process2 to process1 + 1 on a first run.
                    if (control.process2 <= control.process1 + 1)
                        {
                            // With the wider bound of process1 + 1, the scene still reloads after
                            // step A has already raised process2.
                            control.process2 = control.process1 + 1;
                            control.nextpass = true;
                            SceneManager.LoadScene(1);
                        }
                        
                    }
                }
                // Experiment 4 sets up with cd3 and returns the view to the bench behind the
                // board, not to the spot the other experiments use.
                if (control.process1 == 4)
                {
                    if (control.customstart)
                    {
                        control.customstart = false;
                        cd3();
                        hanguanji();
                        shiguanji();
                        ScopeOn = false;
                        transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                        taskmodel.SetActive(true);
                        personweizhi = new Vector3(-0.943f, 0.7f, -1.743f);
                        // Places the current-task button and its label for this experiment's
                        // position and resets the label's rotation.
                        currenttask.transform.localPosition= new Vector3(-0.81f, 1.01f, - 0.451f);
                        textcurrenttask.transform.localPosition = new Vector3(-0.315f, 0.065f, -0.768f);
                        textcurrenttask.transform.localRotation = Quaternion.Euler(0, 0, 0);
                        task.GetComponent<Text>().text = "实验四";
                        task11.GetComponent<Text>().text = "实验任务：进一步熟悉直流稳压源和万用表的使用，掌握有源二端网络等效参数的测试方法。完成以下如图5所示的有源二端网络内阻测量实验内容：";
                    }
                    if (move == 1)
                    {
                        task22.GetComponent<Text>().text = "A.直测法测量电路开路电压";
                        // This experiment checks only DcSourceOn, ty_active and test3_type. None
                        // of the function generator or scope fields are read.
                        if (DcSourceOn && ty_active && test3_type == 1)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一步";
                            if (banji&&xiayiguan)
                            {
                                move++;
                                taskmodel.SetActive(true);
                                personweizhi = transform.position;
                                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                nextcustom.GetComponent<Text>().text = "";
                            }
                        }
                    }
                    if (move == 2)
                    {
                        task22.GetComponent<Text>().text = "B.零示法测量电路开路电压";
                        if (DcSourceOn && ty_active && test3_type == 2)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一步";
                            if (banji&&xiayiguan)
                            {
                                move++;
                                taskmodel.SetActive(true);
                                personweizhi = transform.position;
                                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                nextcustom.GetComponent<Text>().text = "";
                            }
                        }
                    }

                    if (move == 3)
                    {
                        task22.GetComponent<Text>().text = "C．开路电压短路电流法";
                        if (DcSourceOn && ty_active && test3_type == 3)
                        {
                            customsmark.transform.localPosition = new Vector3(-0.8324f, 1.26f, 0.371f);
                            nextcustom.GetComponent<Text>().text = "下一步";
                            if (banji&&xiayiguan)
                            {
                                move++;
                                taskmodel.SetActive(true);
                                personweizhi = transform.position;
                                transform.localPosition = new Vector3(-0.642f, 0.7f, 1.6501f);
                                customsmark.transform.localPosition = new Vector3(200, 200, 200);
                                nextcustom.GetComponent<Text>().text = "";
                            }
                        }
                    }
                    if (move == 4)
                    {
                        task22.GetComponent<Text>().text = "D．伏安法测有源二端网络等效电阻。\n 根据伏安法侧有源二端口的原理，实验电路如图9所示，该外特性的电压UL变化范围为0~UOC之间，电流的变化范围为0~IS之间，记录数据表格如表2所示。根据测量数据，在坐标纸上做出被测电路的外特性曲线，求出曲线斜率的绝对值，即为被测电路的等效内阻。";
                        // The last step increments move straight to 5 without waiting for
                        // confirmation, and the block below ends the experiment.
                        if (DcSourceOn&&ty_active && test3_type == 4)
                        {
                            move++;
                            victorymusic.Play();
                        }
                    }
                    if (move == 5)
                    {
                        move = 1;
                        taskmodel.SetActive(true);
                        customsmark.transform.localPosition = new Vector3(200, 200, 200);
                        nextcustom.GetComponent<Text>().text = "";
                        if (control.process2 <= control.process1)
                        {
                            control.process2 = control.process1 + 1;
                            control.nextpass = true;
                            SceneManager.LoadScene(1);
                        }
                    }
                }
        }
    }
}
