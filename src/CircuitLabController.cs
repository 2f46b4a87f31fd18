/*
 * Runs a Unity lab scene from one MonoBehaviour whose inspector fields hold the scene's objects,
 * materials, text labels and instrument settings. Start sets the menu, parked objects and
 * instrument defaults. Update then calls a fixed sequence of per-frame handlers and clears the
 * one-frame flag banji, so a selection lasts only for the frame that raised it. menufunction shows
 * or parks the selection menu from control.type and the static menuinput toggle. When banji
 * coincides with one of the tsy option flags, it hides the menu, moves this object and calls cd1,
 * cd2 or cd3, or loads scene 1. Static fields such as menuinput, shift and turn_up are shared by
 * every instance, so Start resets some of them.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;


using Vectrosity;




public partial class CircuitLabController : MonoBehaviour
{
    public Material blueblue;

    public GameObject voice_stop;
    public bool play;



    public GameObject music;
    public bool playmusic;
    public AudioSource victorymusic;


    public Text nextcustom;
   

    public Text task;     //声明一个Text变量
    public Text task11;   //声明一个Text变量
    public Text task22;   //声明一个Text变量
    public Text textcurrenttask;   //声明一个Text变量

    public Text task44;   //声明一个Text变量

    public GameObject taskmodel;

    public GameObject taskback;


    public GameObject returnselect;
    public GameObject currenttask;

    public bool t_returnselect;

    public bool t_taskback;

    public bool t_currenttask;

    public Vector3 personweizhi;

    public Camera camera1;

    public Camera camera2;

    public Text weijichange;

    public float moveforwardbehind = 0.4f;
    /// <summary>
    /// Being const, this value is not serialized and never appears in the inspector, unlike the two
    /// public floats beside it; changing the speed needs a code edit.
    /// </summary>
    public const float moveSpeed = 0.0035f;
    public float moveleftright = 0.3f;
    /// <summary>
    /// Static, so it is shared by every instance and outlives a scene load. Start forces it back to
    /// true so the menu opens when the component starts. menufunction flips it on a joystick press
    /// or a menu_come selection, and reads it every frame to decide whether the menu is shown.
    /// </summary>
    public static bool menuinput = true;

    public Text tiaoshi;

    public Text tiaoshi2;

    public bool txy_active = false;
    public GameObject sxy;

    public bool tsxy;

    public GameObject time_center;

    public float CurrentX=0f;
    public float PointX = 0f;
    public float PointY;
    public float SineY;

    public long Period;
    public long duty;
    public long duty1;

    public Material smtdy;

    public GameObject dianzu1;
    public GameObject dianrong1;

   

    public Text duanzuxiangtext;
    public GameObject movebutton;
    public bool tmove;

    public bool ttmove;


    public bool return_menu = false;

    public int maxnumber;//切换界面的最大值

    public bool time_next = false; //限制时间的元件 不能被选择为下一个界面
    public bool timer_nexttocount;

    public GameObject menu_true;

    public bool menu_come;

    public GameObject ZoomToggleObject;
    public GameObject huane;
    public GameObject buttone;
    public GameObject buttonx;
    public GameObject buttonz;
    

    public GameObject VA_shift;



    public bool ZoomToggleEnabled;
    public bool ModeToggleEnabled;
    public bool tbuttone;
    public bool tbuttonx;
    public bool tbuttonz;

    public bool cust1 = false;
    public bool cust2 = false;
    public bool cust3 = false;
    public bool cust4 = false;
    public bool cust5 = false;
    public bool cust6 = false;
    

    public GameObject returnmenu;

    public GameObject custom1;
    public GameObject custom2;
    public GameObject custom3;
    public GameObject custom4;
    public GameObject custom5;
    public GameObject custom6;



    public GameObject redpointmovebutton;

    public GameObject LeftArrow;
    public GameObject ya;
    public GameObject ForwardArrow;
    public GameObject RightArrow;
    public GameObject yd;
    public GameObject BackArrow;

    public GameObject shiboqibestplace;
    public GameObject hanbestplace;

    public bool LeftKeyHeld;
    public bool RightKeyHeld;
    public bool tya;
    public bool tyd;
    public bool ForwardKeyHeld;
    public bool BackKeyHeld;
    public bool tshiboqibestplace;
    public bool thanbestplace;
    public Vector3 originPos; //端点1的的位置信息
    public Vector3 direction;//距离向量 端点2-1 
    /// <summary>
    /// Const like moveSpeed, so it is fixed at compile time, while originPos, direction and
    /// targetPos beside it stay editable and serializable.
    /// </summary>
    public const float maxDistance = 2f;
    public Vector3 targetPos;//端点2的坐标

    /// <summary>
    /// A struct field, so it always holds a value; it starts as the default RaycastHit until a
    /// raycast fills it.
    /// </summary>
    public RaycastHit hit;

    public bool touchthing = false;
    public GameObject yuan;



    public int test2 = 0;
    public int test3 = 0;
    public int test4 = 0;
    public int test5 = 0;
    public int test6 = 0;


    public Text task6;   //声明一个Text变量
    public Text task7;   //声明一个Text变量
    public Text task5;   //声明一个Text变量

    /// <summary>
    /// menufunction zeroes this and clears newusertask on every frame the menu is showing.
    /// </summary>
    public int number = 0;

    public bool newusertask = false;

    public Text task1;
    public Text task2;
    public Text task3;
    public Text task4;
    public Text newtask;
    public Text tasksy1;
    public Text tasksy2;
    public Text tasksy3;
    public Text tasktuichu;

    public GameObject customsmark;

    public bool xiayiguan = false;

    public GameObject audio_player;

    public AudioClip audio_welcome;



    public GameObject paizi;//桌子隔离区
    //对屏幕上文字进行说明
    public GameObject lab_explain;
    public GameObject srun;
    public GameObject sfind;
    public GameObject striggerpos;
    public bool tstriggerpos;
    public GameObject skaiguan;
    public GameObject sscreen;
    public GameObject sscreen1;
    public bool tskaiguan;
    public GameObject supdown;
    public bool tsupdown;
    public GameObject supdown1;
    public bool tsupdown1;
    public GameObject svscale;
    public bool tsvscale;
    public GameObject svscale1;
    public bool tsvscale1;
    public GameObject stscale;
    public bool tstscale;
    public GameObject sleftright;
    public bool tsleftright;
    public GameObject sautoset;
    public bool tsautoset;
    public GameObject sshuchu1;
    public bool tsshuchu1;
    public GameObject sshuchu2;
    public bool tsshuchu2;
    public GameObject smenu;
    public bool tsmenu;
    public GameObject sacquire;
    public bool tsacquire;

    //对韩式信号发生器的旋钮对应具体的参数啊
    public GameObject hscreen;
    public GameObject hkaiguan;
    public bool thkaiguan;
    public GameObject hpinlv;
    public bool thpinlv;
    public GameObject hxiangwei;
    public bool thxiangwei;
    public GameObject hvpp;
    public bool thvpp;
    public GameObject hoffest;
    public bool thoffest;
    public GameObject hquxiao;
    public bool thquxiao;
    public GameObject honoff;
    public bool thonoff;



    public GameObject hsine;
    public bool thsine;
    public GameObject hsquare;
    public bool thsquare;
    public GameObject hramp;
    public bool thramp;

    public GameObject hpluse;
    public bool thpluse;

    public GameObject Key0;
    public bool Key0Selected;
    public GameObject Key1;
    public bool Key1Selected;
    public GameObject Key2;
    public bool Key2Selected;
    public GameObject Key3;
    public bool Key3Selected;
    public GameObject Key4;
    public bool Key4Selected;
    public GameObject Key5;
    public bool Key5Selected;
    public GameObject Key6;
    public bool Key6Selected;
    public GameObject Key7;
    public bool Key7Selected;
    public GameObject Key8;
    public bool Key8Selected;
    public GameObject Key9;
    public bool Key9Selected;

    public GameObject hpoint;
    public bool thpoint;

    public GameObject hneg;
    public bool thneg;

    public GameObject ResistanceProbe;
    public GameObject InputKey0;
    public bool ResistanceDigit0Pressed;
    public GameObject InputKey1;
    public bool ResistanceDigit1Pressed;
    public GameObject InputKey2;
    public bool ResistanceDigit2Pressed;
    public GameObject InputKey3;
    public bool ResistanceDigit3Pressed;
    public GameObject InputKey4;
    public bool ResistanceDigit4Pressed;
    public GameObject InputKey5;
    public bool ResistanceDigit5Pressed;
    public GameObject InputKey6;
    public bool ResistanceDigit6Pressed;
    public GameObject InputKey7;
    public bool ResistanceDigit7Pressed;
    public GameObject InputKey8;
    public bool ResistanceDigit8Pressed;
    public GameObject InputKey9;
    public bool ResistanceDigit9Pressed;
    public GameObject jrpoint;
    public bool tjrpoint;
    public GameObject jrqueren;
    public bool tjrqueren;
    public GameObject jrquxiao;
    public bool ResistanceCancelPressed;
    public GameObject jrtuichu;
    public bool ResistanceExitPressed;
    public GameObject jrko;
    public bool ResistanceKiloOhmPressed;
    public GameObject jro;
    public bool ResistanceOhmPressed;



    public GameObject CapacitanceProbe;
    public GameObject CapKey0;
    public bool CapacitanceDigit0Pressed;
    public GameObject CapKey1;
    public bool CapacitanceDigit1Pressed;
    public GameObject CapKey2;
    public bool CapacitanceDigit2Pressed;
    public GameObject CapKey3;
    public bool CapacitanceDigit3Pressed;
    public GameObject CapKey4;
    public bool CapacitanceDigit4Pressed;
    public GameObject CapKey5;
    public bool CapacitanceDigit5Pressed;
    public GameObject CapKey6;
    public bool CapacitanceDigit6Pressed;
    public GameObject CapKey7;
    public bool CapacitanceDigit7Pressed;
    public GameObject CapKey8;
    public bool CapacitanceDigit8Pressed;
    public GameObject CapKey9;
    public bool CapacitanceDigit9Pressed;
    public GameObject jcuf;
    public bool CapacitanceMicroFaradPressed;
    public GameObject jcnf;
    public bool CapacitanceNanoFaradPressed;
    public GameObject jcpoint;
    public bool CapacitancePointPressed;
    public GameObject jcqueren;
    public bool tjcqueren;
    public GameObject jcquxiao;
    public bool CapacitanceCancelPressed;
    public GameObject jctuichu;
    public bool tjctuichu;



    //给示波器用的材质
    public Material kaimusic;

    public Material guanmusic;
    public Material yellow;

    public Material materialcustom1, materialcustom2,
        materialcustom3, materialcustom4, materialcustom5, materialcustom6, materialcustomlock;


    public Material left;
    public Material right;
    public Material upper;
    public Material under;
    public Material forward;
    public Material behind;

    public Material shiboqi;
    public Material fashengqi;

    public Material tongguan;
    public Material caidan;

    public Material zengda;
    public Material ZoomOutMaterial;
    public Material weijifen;


    public Material clockwise;
    public Material anticclockwise;
    public Material cutiao;
    public Material xitiao;
    public Material typethreechuange;

    public GameObject dianzu;
    public bool ResistorModeSelected;
    public Material dianzum;
    public GameObject Rline;
    public GameObject Cline;



    public bool DcSourceOn;

    public Material myseries;

    public GameObject ykaiguan; public bool tykaiguan;
    public GameObject ylightoutput;
    public GameObject V1Lamp;
    public GameObject V2Lamp;

    public GameObject youtput;
    public bool tyoutput;
    public GameObject yv1adjust;
    public bool tyv1adjust;
    public GameObject yA1adjust;
    public bool tyA1adjust;
    public GameObject yv2adjust;
    public bool tyv2adjust;
    public GameObject yA2adjust;
    public bool tyA2adjust;
    public GameObject yscreen;

    public float V1Setpoint;
    public Text yv1show;

    public float A1Setpoint;
    public Text yA1show;

    public float V2Setpoint;
    public Text yv2show;

    public float A2Setpoint;
    public Text yA2show;

    public bool ty_active = false;

    public float yv1_output;
    public float yA1_output;



    public GameObject VoltLed; //输出电源群上那个指示灯

    public GameObject CurrentLed; //输出电源群上的另外一个指示灯 

    public GameObject bAbutton; //输出电源群上的按键

    public Text VoltDisplay;
    public Text bAshow;

    public bool tbvon;
    public bool tbAon; //判断示波器打开还是关掉

    public Material Material40V;
    public Material VoltMaterial;
    public Material LowVoltMaterial;
    public Material LowCurrentMaterial;
    public Material CurrentMaterial;
    public Material bm;






    public GameObject test3_line1red;
    public GameObject test3_line1black;
    public GameObject test3_line2red1;
    public GameObject test3_line2red2;
    public GameObject test3_line4red;
    public GameObject test3_line4black;

    public GameObject Dial10k;
    public bool Dial10kSelected;
    public int Digit10k = 0;

    public GameObject Dial1k;
    public bool Dial1kSelected;
    public int Digit1k = 0;
    public GameObject Dial100;
    public bool Dial100Selected;
    public int Digit100 = 0;
    public GameObject Dial10;
    public bool Dial10Selected;
    public int Digit10 = 0;
    public GameObject Dial1;
    public bool Dial1Selected;
    public int Digit1 = 0;
    public GameObject Dial01;
    public bool Dial01Selected;
    public int Digit01 = 0;

    public float LoadResistance;

    public GameObject dianrong;
    public bool tdianrong;
    public Material dianrongm;
    public Material faliang;



    public Material smshuchu1;
    public Material smshuchu2;

    public Material anjian;

    public Material hmboxing;
    public Material hmscreen;
    public Material hmkaiguan;

    public Material hmzxpl;
    public Material hmzxtpl;
    public Material hmzxfz;
    public Material hmzxtfz;
    public Material hmzxpz;
    public Material hmzxtpz;

    public Material hmfbpl;
    public Material hmfbtpl;
    public Material hmfbfz;
    public Material hmfbtfz;
    public Material hmfbpz;
    public Material hmfbtpz;

    public Material hmsjbpl;
    public Material hmsjbtpl;
    public Material hmsjbfz;
    public Material hmsjbtfz;
    public Material hmsjbpz;
    public Material hmsjbtpz;

    public Material hmmcbpl;
    public Material hmmcbtpl;
    public Material hmmcbfz;
    public Material hmmcbtfz;
    public Material hmmcbpz;
    public Material hmmcbtpz;
    public Material hmmcbzkb;
    public Material hmmcbtzkb;

    public Material smanjian;
    //选择界面
    public GameObject menu;
    public Material menum;
    public bool IsPaused;
    public Material mcabtn;



    public Material smon1;

    public Material smon2;
    public Material smtdw;

    public bool tl_active = false;
    public bool tl1_active = false;


    public int cd_type = 0;

    public int pre_cd_type = 0;



    /// <summary>
    /// One-frame trigger flag. Update clears it as its last step, so a true value is seen only by
    /// the handlers that run after it is set within the same frame. menufunction pairs it with
    /// menu_come to toggle the menu, or with a tsy option flag to pick a menu entry.
    /// </summary>
    public bool banji = false;

    public bool grip = false;

    public Texture texture1;

    public GameObject screentrigger;
    public GameObject screen1;
    public GameObject screen2;

    public GameObject screen3;

    public GameObject screen1_danwei;
    public GameObject screen2_danwei;

    public GameObject screen3_danwei;

    public int sscreen_type = 0;//判断主屏显示什么内容
    public int sscreen_danwei_type = 0;//判断主屏显示单位


    public VectorLine line;
    public Texture texture;
    /// <summary>
    /// Both point lists are allocated when the component is created, so they begin empty rather
    /// than null.
    /// </summary>
    public List<Vector3> points = new List<Vector3>();

    public VectorLine line1;

    public List<Vector3> points1 = new List<Vector3>();

    public bool ScopeOn = false;



    public float SweepScale = 2.94f;//标定频率
    public float VerticalScale = 1.28f;  //标定电压
    public float OffsetScale = 0f;//标定原点
    public float xoffest = 0f;//相位格数偏移
    public float yoffest = 30f;//TIME偏移 前30 后-15
    public float yoffest1 = 45f;//TRIG偏移 前30 后-15

    public bool RedrawCh1 = true;
    public bool RedrawCh2 = true;

    public Text time_offest; //作为显示偏移屏幕的变量
    public Text trig_voltage; //作为显示偏移屏幕的变量

    public GameObject trigger_center;
    public GameObject trigger_line;

    public float trigoffest = 0f;







    public bool OutputEnabled = false;

    public bool thboxingshuchu = false;
    public float hjpz = 0;
    public float hjpzuiz = 0;
    public float PressedDigit;
    public bool thjp = false;
    public bool thp = false;
    public bool thjpsyz = false;



    public float DcOffset = 0;

    public bool t_value = true; //判断是频率变化还是电压变化

    public float f_value;
    public int FreqExponent;
    public float v_value;

    public int VoltExponent;
    public float o_value;

    public int circle_v;
    public int circle_f;

    public int res_i_f;
    public int res_i_v;
    /// <summary>
    /// Static and shared by all instances; Start sets it to 1 even though the initializer gives 0,
    /// so after Start the initializer value is never seen.
    /// </summary>
    public static int rc_type = 0;

    public float ResistanceDigitValue = 0;

    public bool ResistanceDigitEntered = false;
    /// <summary>
    /// Start assigns this same value again, so a restart of the component restores the default even
    /// if the inspector changed it.
    /// </summary>
    public double rvalue = 20000;
    public bool ResistancePointActive = false;
    public float ResistanceAccumulated = 0;
    public bool ResistanceInputEnabled = false;
    public int ResistanceUnit = 0;

    public int i_rzero = 0;


    public float CapacitanceDigitValue = 0;

    public bool CapacitanceDigitEntered = false;
    /// <summary>
    /// The product is evaluated in float precision and then widened to double, so the stored value
    /// carries float rounding; Start repeats the same expression.
    /// </summary>
    public double cvalue = 47 * 0.000001f;
    public bool tcp = false;
    public float CapacitanceAccumulated = 0;
    public bool CapacitanceInputEnabled = false;
    public int CapacitanceUnit = 1;
    public int i_czero = 0;



    public Text StdVoltUnit1;
    public Text StdTimeUnit1;
    public Text Channel1VoltageLabel;
    public Text Channel1FrequencyLabel;

    public Text StdVoltUnit2;
    public Text StdTimeUnit2;
    public Text Channel2VoltageLabel;
    public Text Channel2FrequencyLabel;

    public Text StdVoltUnit31;
    public Text StdVoltUnit32;
    public Text StdTimeUnit3;
    public Text Channel1VoltageLabelAlt;
    public Text Channel1FrequencyLabelAlt;
    public Text Channel2VoltageLabelAlt;
    public Text Channel2FrequencyLabelAlt;
    public Text han_jianpanzhi;
    public Text han_canshu;
    public Text han_canshu1;
    public Text han_canshu2;
    public Text han_canshu3;

    public Text ResistanceDisplay;
    public Text CapacitanceDisplay;

    public Text rc1_logo;


    public GameObject door;



    /// <summary>
    /// Static like rc_type, but Start does not reset it, so its value carries across instances and
    /// scene loads.
    /// </summary>
    public static bool RcSwitchRequested = false;



    public float delta_yrc1 = 0f;
    public float delta_yrc2 = 0f;

    public float x_rcmax = 0f;



    /// <summary>
    /// Private and not serialized: Start sets it true and cd_time sets it false.
    /// </summary>
    bool testtime;

    public GameObject Ground1Object;
    public GameObject Ground2Object;


    public GameObject SyOption1;
    public bool tsy1;
    public GameObject SyOption2;
    public bool tsy2;

    public GameObject SyOption3;
    public bool tsy3;

    public GameObject SyOption4;
    public bool tsy4;

    public GameObject sytuichu;
    public bool tsytuichu;

    public bool addzzengdajianxiao;

    public GameObject bigsmall;


   


    /// <summary>
    /// Static; Start puts it back to true on every start.
    /// </summary>
    public static bool turn_up = true;//判断电源的上下键功能
    /// <summary>
    /// Static, and Start does not reset it, unlike turn_up and shift.
    /// </summary>
    public static bool adjust_small = false; //判断VA微调还是放大缩小

    public bool KnobToggleEnabled;
    public bool tshift;
    /// <summary>
    /// Static; Start sets it true and, in the same step, gives VA_shift the xitiao material,
    /// keeping the flag and the shown material in step.
    /// </summary>
    public static bool shift = true;

    float temp_vpp = 0;



    /// <summary>
    /// Puts the scene in its starting state. It hides panels, resets static toggles, parks objects
    /// at far-off local positions and loads instrument defaults. This must happen before Update's
    /// handlers read these fields.
    /// </summary>
    void Start()
    {

        taskmodel.SetActive(false);
        voice_stop.SetActive(false);
        // Needed because menuinput is static and may still hold false from an earlier instance;
        // with true, menufunction shows the menu on the first frame.
        menuinput = true;
        rc1_logo.GetComponent<Text>().text = "";


        ttmove = false;
        // These two step sizes are set here rather than by field initializers.
        PowerSource_norm_step = 1f;
        PowerSource_small_step = 0.1f;
        turn_up = true;

        shift = true;
        VA_shift.GetComponent<Renderer>().material = xitiao;

    
    
   


        // Keeps the display from dimming or sleeping while the lab runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        paizi.SetActive(true);
        // The customs mark and both keypad probes start parked at far-off local positions.
        customsmark.transform.localPosition = new Vector3(200, 200, 200);
        ResistanceProbe.transform.localPosition = new Vector3(-100, 100, 100);
        CapacitanceProbe.transform.localPosition = new Vector3(-100, 100, 100);




        // Signal generator defaults: waveform selector, frequency factor and unit, zero DC offset,
        // amplitude and its unit. t_value true selects frequency rather than voltage editing.
        hboxing = 1;
        FreqFactor = 1f;
        FreqUnitIndex = 1;
        DcOffset = 0f;
        OffsetUnitIndex = 1;
        AmplitudeValue = 1f;
        AmplitudeUnitIndex = 1;
        t_value = true;

        // Resets the shared static rc_type along with the resistance and capacitance defaults.
        rc_type = 1;
        rvalue = 20000;
        cvalue = 47 * 0.000001f;



        sscreen_type = 0;
     


        // Marks that cd_time has not yet run; cd_time is what clears it.
        testtime = true;
    }




    /// <summary>
    /// Sets timer to a very small positive value (5e-08) and clears testtime, the flag Start sets
    /// true.
    /// </summary>
    void cd_time()
    {

        timer = 5e-08f;
        testtime = false;
    }


    /// <summary>
    /// Calls the handlers in a fixed order each frame: raycast and touch input first, then toggles,
    /// menu, level progress, movement, generator, oscilloscope, the third exercise and keypad
    /// input. Later handlers see any flags set by earlier ones in the same frame.
    /// </summary>
    void Update()
    {
        // Runs first so the remaining handlers act on this frame's raycast results.
        testraycastin();

        touchtime();
        ApplyToggleInputs();
        menufunction();
        pass_function();
        movexyz();

        hanfunction();
        shiboqifunction();

        testthree();

        UpdateKeypadInput();
        // Cleared last so every handler above sees the same banji value for this frame, and no
        // selection carries into the next frame.
        banji = false;
    }




        /// <summary>
        /// Reads control.type_interact and control.type to show or hide the selection menu. It
        /// toggles the static menuinput, and acts on a menu choice when banji and a tsy flag are
        /// true together. It repeats the hide steps inside each choice branch because the
        /// visibility branches have already run for this frame.
        /// </summary>
        void menufunction()
        {


        // menu_true is shown only while control.type_interact is 1; any other value hides it, and
        // this is re-evaluated every frame.
        if (control.type_interact == 1)
        {

            menu_true.SetActive(true);

        }
        else
        {
            menu_true.SetActive(false);
        }


        // For control.type 2 the menu is parked at (100,100,100) and its five labels cleared,
        // whatever menuinput holds.
        if (control.type == 2)
        {
            this.menu.transform.localPosition = new Vector3(100, 100, 100);
            newtask.GetComponent<Text>().text = "";
            tasksy1.GetComponent<Text>().text = "";
            tasksy2.GetComponent<Text>().text = "";
            tasksy3.GetComponent<Text>().text = "";
            tasktuichu.GetComponent<Text>().text = "";
        }

        // All menu toggling and selection below runs only when control.type is 1.
        if (control.type == 1)
        {



            // Either the joystick button or a banji frame with menu_come set flips menuinput. The
            // flip happens before the show/hide branches, so the change takes effect in the same
            // frame.
            if (Input.GetKeyDown(KeyCode.JoystickButton3) || (banji && menu_come))
            {
                if (menuinput)
                    menuinput = false;
                else menuinput = true;
            }


            // While the menu is shown, both the menu and this object are written to fixed local
            // positions every frame, so other movement of this object is undone until the menu
            // closes. The five labels are refilled each frame.
            if (menuinput)
            {

                this.menu.transform.localPosition = new Vector3(-0.6017683f, 1.071098f, 0.534688f);
                transform.localPosition = new Vector3(-0.667f, 0.7f, 1.5f);

                newusertask = false;
                number = 0;

                newtask.GetComponent<Text>().text = "通关模式";
                tasksy1.GetComponent<Text>().text = "波形观察";
                tasksy2.GetComponent<Text>().text = "一阶RC";
                tasksy3.GetComponent<Text>().text = "有源二端口网络";
                tasktuichu.GetComponent<Text>().text = "返回";

            }

            // When the menu is closed it is parked at (100,100,100) and its labels cleared every
            // frame.
            if (!menuinput)
            {

                this.menu.transform.localPosition = new Vector3(100, 100, 100);
                newtask.GetComponent<Text>().text = "";
                tasksy1.GetComponent<Text>().text = "";
                tasksy2.GetComponent<Text>().text = "";
                tasksy3.GetComponent<Text>().text = "";
                tasktuichu.GetComponent<Text>().text = "";
            }


            // The network choice closes the menu and moves this object, but unlike the other
            // choices it calls no cd method and leaves buttone and banji unchanged.
            if (banji && tsy3)//进入有源二端口网络
            {
                menuinput = false;
                rc1_logo.GetComponent<Text>().text = "";

                menu_true.transform.position = new Vector3(-0.666f, 1.025f, 0.2897f);

                this.menu.transform.localPosition = new Vector3(100, 100, 100);
                newtask.GetComponent<Text>().text = "";
                tasksy1.GetComponent<Text>().text = "";
                tasksy2.GetComponent<Text>().text = "";
                tasksy3.GetComponent<Text>().text = "";
                tasktuichu.GetComponent<Text>().text = "";
                transform.localPosition = new Vector3(-1.500001f, 0.7f, 11.86f);

            }

            // The nonlinear choice shows buttone and moves this object. It also clears banji
            // before calling cd3.
            if (banji && tsy4)//进入非线性
            {

               
                buttone.SetActive(true);
                menuinput = false;
                menu_true.transform.position = new Vector3(-0.411f, 1.014f, -0.457f);
                this.menu.transform.localPosition = new Vector3(100, 100, 100);
                newtask.GetComponent<Text>().text = "";
                tasksy1.GetComponent<Text>().text = "";
                tasksy2.GetComponent<Text>().text = "";
                tasksy3.GetComponent<Text>().text = "";
                tasktuichu.GetComponent<Text>().text = "";
                transform.localPosition = new Vector3(-0.599f, 0.7f, -1.271f);
                // Clearing banji here stops the tsy1, tsy2 and tsytuichu checks below from also
                // firing in this frame. It also means every handler called after menufunction in
                // this Update sees banji as false.
                banji = false;
                // Called after banji is cleared, so cd3 runs with banji false.
                cd3();
              
            }

            // The first choice hides buttone and calls cd1 before closing the menu. The close
            // repeats the hide steps because the visibility branches above already ran with
            // menuinput true.
            if (banji && tsy1)
            {
                buttone.SetActive(false);
                cd1();
                menuinput = false;
                rc1_logo.GetComponent<Text>().text = "";

                menu_true.transform.position = new Vector3(-0.666f, 1.025f, 0.2897f);

                this.menu.transform.localPosition = new Vector3(100, 100, 100);
                newtask.GetComponent<Text>().text = "";
                tasksy1.GetComponent<Text>().text = "";
                tasksy2.GetComponent<Text>().text = "";
                tasksy3.GetComponent<Text>().text = "";
                tasktuichu.GetComponent<Text>().text = "";

            }

            // Same steps as the tsy1 branch, but it calls cd2. Neither this branch nor the tsy1
            // branch clears banji, so with both flags set both cd1 and cd2 would run in one frame.
            if (banji && tsy2)
            {
                buttone.SetActive(false);
                cd2();

                menuinput = false;
                rc1_logo.GetComponent<Text>().text = "";

                menu_true.transform.position = new Vector3(-0.666f, 1.025f, 0.2897f);

                this.menu.transform.localPosition = new Vector3(100, 100, 100);
                newtask.GetComponent<Text>().text = "";
                tasksy1.GetComponent<Text>().text = "";
                tasksy2.GetComponent<Text>().text = "";
                tasksy3.GetComponent<Text>().text = "";
                tasktuichu.GetComponent<Text>().text = "";
            }


            // The exit choice loads the scene at build index 1. SceneManager.LoadScene completes
            // the switch only after the current frame, so the remaining Update handlers still run
            // this frame.
            if (banji && tsytuichu)//进入主机
            {
                SceneManager.LoadScene(1);


            }







        }


    }


}
