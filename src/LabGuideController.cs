/*
 * Runs a step-by-step guided lab tutorial that is driven by gaze raycasts and joystick input. Each
 * frame, testraycast finds the object under the view ray. use_t turns that object's name into
 * per-object selection flags, and testbanji decides whether this frame counts as a confirm
 * (banji): after three seconds of steady gaze or on a JoystickButton0 press, depending on
 * control.type_interact. useintro then reads the shared stage value control.process and the step
 * index move, shows a blinking prompt on the object to act on, and advances when the required
 * input and selection coincide. yishanyisanliangjingjing times the blink, and draw renders the
 * oscilloscope trace as a Vectrosity line.
 */
using System.Collections.Generic;
using UnityEngine;
using Vectrosity;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// All state lives in Inspector-assigned fields plus the shared control.process. banji works as a
/// one-frame confirm flag that Update clears after useintro has had its chance to consume it.
/// </summary>
public class LabGuideController : MonoBehaviour
{
	public int process;
	/// <summary>
	/// Index of the current step within the stage held in control.process; every stage resets it to
	/// 0 when it hands over to the next stage.
	/// </summary>
	public int move;
	/// <summary>
	/// Supplies the ray origin and direction on every frame.
	/// </summary>
	public Camera camera1;
	public GameObject person;
	public GameObject fangxiang;
	public GameObject menu;
	public GameObject OkButton;
	public GameObject xitiao;
	public GameObject bigsamll;
	/// <summary>
	/// Highlight material swapped onto the target object during the blink's on phase; the step's
	/// matching normal_* material is put back during the off phase and on completion.
	/// </summary>
	public Material faliang;
	public Material normal;
	public Material normal_shoubing;
	public Material normal_dianzu;
	public Material normal_jr;
	public Material normal_hkg;
	public Material normal_honoff;
	public Material normal_h5;
	public Material normal_hv;
	private float moveforwardbehind;
	private float moveleftright;
	public Text task1;//左界面提示板
	public GameObject fanhui;//考核界面回主界面
	public bool BackSelected;//移动到fanhui

	public GameObject ResistorObject;//考核界面电阻
	public bool ResistorSelected;

	public GameObject Digit1Button;//选择电阻值1
	public bool Digit1Selected;
	public GameObject Digit0Button;//选择电阻值0
	public bool Digit0Selected;
	public GameObject jrqueren;//确定电阻键盘
	public bool tjrqueren;
	public GameObject KiloOhmButton;//选择电阻值单位千ohm
	public bool KiloOhmSelected;

	public GameObject hkaiguan;//考核界面函数信号发生器开关
	public bool thkaiguan;
	public GameObject Key5Button;//键盘5
	public bool Key5Selected;
	public GameObject FrequencyButton;//黑色按键kHz
	public bool FrequencySelected;
	public GameObject VppButton;//黑色按键Vpp
	public bool VppSelected;
	public GameObject Key2Button;//键盘2
	public bool Key2Selected;
	public GameObject honoff;//黑色按键onoff
	public bool thonoff;

	public GameObject skaiguan;//示波器开关
	public bool tskaiguan;
	public GameObject svscal1;//示波器scal1旋钮
	public bool tsvscal1;

	public Text VppText;//函数信号发生器峰峰值文字
	public Text FrequencyText;//函数信号发生器频率文字
	public Text OffsetText;//函数信号发生器偏置文字
	public Text InputText;//函数信号发生器输入文字
	public Material GeneratorOnMaterial;//函数信号发生器开机材质
	public Material GeneratorInputMaterial;//函数信号发生器输入材质
	public Material GeneratorVppMaterial;//函数信号发生器kHz Vpp材质
	public Material GeneratorVppInputMaterial;

	public GameObject spinmu;//示波器屏幕材质mskaiji
	public GameObject spackge;//示波器波形包材质
	public Text ScaleUnitText;//示波器旋钮单位显示
	public Material ScopeOnMaterial;
	public GameObject Resistor1Object;
	public GameObject Capacitor1Object;
	public GameObject Cline;
	public GameObject Resistor2Object;
	public GameObject Capacitor2Object;
	public GameObject Rline;
	public GameObject NumberPanel;//键盘对象

	//考核界面显示电阻值
	public Text show_rvalue;
	/// <summary>
	/// Countdown in seconds to the next blink toggle. It starts at 0.5, so the first toggle comes
	/// half a second in, and later toggles come every 1.1 seconds.
	/// </summary>
	private float timer_choose;

	/// <summary>
	/// shan is the blink phase. change marks that the current step's material and prompt text must
	/// be applied on the next useintro pass; every blink toggle and every step completion sets it.
	/// </summary>
	public bool shan;
	/// <summary>
	/// Confirm flag for the current frame, set by a joystick press or by three seconds of steady
	/// gaze.
	/// </summary>
	public bool banji;
	public bool change;
	/// <summary>
	/// Marker moved each frame to the ray's hit point, or to the point 2 units ahead when nothing
	/// is hit.
	/// </summary>
	public GameObject hitpoint;
	private Vector3 originPos;       //场景中目标点的初始位置
    private Vector3 direction;
    private Vector3 targetPos;      //目标要移动到的新位置
    private RaycastHit hit;
    public const float maxDistance = 2;//射线的最大距离
	/// <summary>
	/// Name of the collider hit on the last frame that hit anything; testbanji compares the current
	/// hit against it before testraycast overwrites it.
	/// </summary>
	private string lastname;
	public GameObject hanpinmu;
	VectorLine line;
	public Texture texture;
	/// <summary>
	/// Point list for the oscilloscope trace, rebuilt on every draw call.
	/// </summary>
	List<Vector3> points;
	/// <summary>
	/// Gaze countdown in seconds for type_interact 1; it is reset to 3 whenever the gazed object
	/// changes or a confirm fires.
	/// </summary>
	private float timer = 3f;


	/// <summary>
	/// Keeps the screen from sleeping and starts the tutorial at stage 1, step 0.
	/// </summary>
	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;//设置睡眠时间为-1，永远不进入睡眠状态
		move = 0;
		control.process = 1;//默认starting
		timer_choose = 0.5f;
	}

	// Update is called once per frame
	void Update()
	{
		// The raycast must run first so that the selection flags and banji reflect this frame
		// before the back check and useintro read them.
		testraycast();
		yishanyisanliangjingjing();
		// The back target is also confirmed through banji, so in gaze mode three seconds on "返回"
		// also leaves the scene. Stage 5 waits for JoystickButton1 itself, so there it does not go back.
		if ((Input.GetKeyDown(KeyCode.JoystickButton1) && control.process != 5) || (banji && BackSelected))
		{
			SceneManager.LoadScene(1);
		}
		useintro();
		// Clearing the flag here, after useintro, makes a confirm last exactly one frame, so it
		// cannot carry over and complete a later step. Steps that consume it also clear it
		// themselves.
		if (banji) {
			banji = false;
		}
	}

	/// <summary>
	/// Casts a ray from 0.1 below the camera along its view direction, at most maxDistance (2)
	/// units long. On a hit it moves the marker to the contact point, refreshes the selection flags
	/// and the confirm state, and records the hit name. On a miss the marker sits 2 units straight
	/// ahead and no flags are touched, so the last selection persists while the ray hits nothing.
	/// </summary>
	void testraycast()//射线检测
	{
		originPos = new Vector3(camera1.transform.position.x, camera1.transform.position.y-0.1f, camera1.transform.position.z);
		direction = camera1.transform.forward;//方向向量
        // 根据方向计算出目标点在世界坐标系下的位置坐标
        targetPos = originPos + camera1.transform.forward * maxDistance;//计算黄点的移动向量目的位置
		// 得到射线，其起点为一个三维向量，方向为一个三维向量（注意不是从起点到终点的方向）
		Ray ray = new Ray(originPos, direction);
		// In joystick mode this sets banji even when the ray hits nothing, so a step that accepts
		// any confirm (stage 2, step 0) can complete without aiming.
		if (Input.GetKeyDown(KeyCode.JoystickButton0) && control.type_interact == 2) {
			banji = true;
		}
		// 这里使用了带out的RayCast方法，并传入了一个检测距离，该方法的返回值是一个布尔值，表示射线是否有碰撞
			if (Physics.Raycast(ray, out hit, maxDistance))
			{
				if(hit.collider != null) {
					hitpoint.transform.localPosition = hit.point;
					use_t(hit.collider.gameObject);
					testbanji(hit.collider.gameObject);
					// Stored after testbanji so that testbanji compares the current hit with the
					// previous frame's hit.
					lastname = hit.collider.gameObject.name;
				}
				else {
					hitpoint.transform.localPosition = targetPos;
				}
			}
			else
			{
				hitpoint.transform.localPosition = targetPos;
			}
	}

	/// <summary>
	/// Maps the hit object's name to selection flags. Each pair of checks sets its flag when the
	/// name matches and clears it when any other object is hit, so at most one flag is true after a
	/// hit. For example, hitting "han-5" sets Key5Selected and clears whichever flag was set
	/// before. useintro needs both the matching flag and banji to finish a step.
	/// </summary>
	void use_t(GameObject e) {//test射线碰到的物体e
		// Logs the hit name on every frame the ray touches a collider.
		print(e.name);
		if (e.name == "返回") {
			BackSelected = true;
			// The back target grows to 1.3 while gazed at and returns to 1.0 once another object
			// is hit.
			fanhui.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
		}
		if (e.name != "返回" && BackSelected) {
			BackSelected = false;
			fanhui.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		//测试用电阻
		if (e.name == "电阻") {
			ResistorSelected = true;
			// While gazed at, the resistor is drawn at unit scale. Looking away or confirming step
			// 2/1 puts back its scene scale.
			ResistorObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		if (e.name != "电阻" && ResistorSelected) {
			ResistorSelected = false;
			ResistorObject.transform.localScale = new Vector3(0.374128f, 0.393701f, 0.393701f);
		}

		///键盘1
		if (e.name == "r-1") {
			Digit1Selected = true;
		}
		if (e.name != "r-1" && Digit1Selected) {
			Digit1Selected = false;
		}
		///键盘0
		if (e.name == "r-0") {
			Digit0Selected = true;
		}
		if (e.name != "r-0" && Digit0Selected) {
			Digit0Selected = false;
		}
		///键盘kΩ
		if (e.name == "r-千欧") {
			KiloOhmSelected = true;
		}
		if (e.name != "r-千欧" && KiloOhmSelected) {
			KiloOhmSelected = false;
		}
		///键盘确认
		if (e.name == "r-确认") {
			tjrqueren = true;
		}
		if (e.name != "r-确认" && tjrqueren) {
			tjrqueren = false;
		}

		//函数信号发生器
		if (e.name == "han-开关") {
			thkaiguan = true;
		}
		if (e.name != "han-开关" && thkaiguan) {
			thkaiguan = false;
		}
		///键盘5
		if (e.name == "han-5") {
			Key5Selected = true;
		}
		if (e.name != "han-5" && Key5Selected) {
			Key5Selected = false;
		}
		//函数信号发生器转换kHz/F
		if (e.name == "han-相位") {
			FrequencySelected = true;
		}
		if (e.name != "han-相位" && FrequencySelected) {
			FrequencySelected = false;
		}
		//函数信号发生器Vpp/dBm
		if (e.name == "han-峰峰值") {
			VppSelected = true;
		}
		if (e.name != "han-峰峰值" && VppSelected) {
			VppSelected = false;
		}
		///键盘2
		if (e.name == "han-2") {
			Key2Selected = true;
		}
		if (e.name != "han-2" && Key2Selected) {
			Key2Selected = false;
		}
		//函数信号发生器onoff
		if (e.name == "han-onoff") {
			thonoff = true;
		}
		if (e.name != "han-onoff" && thonoff) {
			thonoff = false;
		}
		//示波器电源开关
		if (e.name == "shi-power") {
			tskaiguan = true;
		}
		if (e.name != "shi-power" && tskaiguan) {
			tskaiguan = false;
		}
		//示波器旋钮1
		if (e.name == "shi-vscal1") {
			tsvscal1 = true;
		}
		if (e.name != "shi-vscal1" && tsvscal1) {
			tsvscal1 = false;
		}
		
	}
	/// <summary>
	/// Drives the tutorial as a two-level state machine over control.process (the stage) and move
	/// (the step). Every step has the same shape. When change is set, it applies the highlight or
	/// normal material according to shan, writes the prompt to task1, and clears change. When its
	/// completion input arrives, it restores the normal material and advances move, or resets move
	/// to 0 and moves control.process on. It then sets change so the next step's prompt appears on
	/// the next frame.
	/// </summary>
	void useintro() {
		// Axis values are read every frame but only stage 1 uses them; the ±0.5 thresholds mean a
		// small stick tilt does not count.
		moveforwardbehind = Input.GetAxis("Vertical");
		moveleftright = Input.GetAxis("Horizontal");
		switch (control.process)
		{
			// Stage 1 teaches the stick in the order forward, back, left, right; each step needs
			// the axis past 0.5 in that direction. For example, a Vertical value of 0.7 in step 0
			// advances to step 1, and the last direction moves on to stage 2.
			case 1://切换方向键 ok键不能操作
				switch (move)
				{
					case 0://前
						if (shan && change) {
							fangxiang.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请前推方向键";
						}
						else if (!shan && change) {
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请前推方向键";
						}
						if (moveforwardbehind>0.5f) {
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							move++;
							change = true;
						}
						break;
					case 1://后
						if (shan && change) {
							fangxiang.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请后推方向键";
						}
						else if (!shan && change) {
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请后推方向键";
						}
						if (moveforwardbehind < -0.5f)
						{
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							move++;
							change = true;
						}
						break;
					case 2://左
						if (shan && change) {
							fangxiang.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请左推方向键";
						}
						else if (!shan && change) {
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请左推方向键";
						}
						if (moveleftright<-0.5f) {
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							move++;
							change = true;
						}
						break;
					case 3://右
						if (shan && change) {
							fangxiang.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请右推方向键";
						}
						else if (!shan && change) {
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请右推方向键";
						}
						if(moveleftright > 0.5f)
						{
							fangxiang.GetComponent<Renderer>().material = normal_shoubing;
							control.process++;
							move = 0;
							change = true;
						}
						break;
				}
				break;
			// Stage 2 walks through entering a resistance. First comes one confirm of any kind,
			// then the resistor, digits 1 and 0, the kΩ unit and the confirm key. Along the way
			// show_rvalue builds up 1, 10 and 10kΩ, and it is cleared at the end.
			case 2:
				switch (move) {
					case 0:
						if (shan && change) {
							OkButton.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请按下ok键";
						}
						else if (!shan && change) {
							OkButton.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请按下ok键";
						}
						// Any confirm completes this step, whatever the ray is on.
						if (banji) {
							OkButton.GetComponent<Renderer>().material = normal_shoubing;
							move++;
							change = true;
							banji = false;
						}
						break;
					case 1:
						if (shan && change) {
							ResistorObject.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请选择电阻调节电阻值。提示：将红点对准电阻并按下ok键";
						}
						else if (!shan && change) {
							ResistorObject.GetComponent<Renderer>().material = normal_dianzu;
							change = false;
							task1.GetComponent<Text>().text = "请选择电阻调节电阻值。提示：将红点对准电阻并按下ok键";
						}

						// Both conditions must hold in the same frame: a confirm while the ray is
						// on the object named 电阻.
						if (banji && ResistorSelected) {
							ResistorObject.GetComponent<Renderer>().material = normal_dianzu;
							ResistorObject.transform.localScale = new Vector3(0.374128f, 0.393701f, 0.393701f);
							move++;
							change = true;
							banji = false;
							// The number panel is shown only for steps 2 to 5 and hidden again
							// when stage 2 ends.
							NumberPanel.SetActive(true);
						}
						break;
					case 2:
						if (shan && change) {
							Digit1Button.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "选择数字1";
						}
						else if (!shan && change) {
							Digit1Button.GetComponent<Renderer>().material = normal_jr;
							change = false;
							task1.GetComponent<Text>().text = "选择数字1";
						}

						if (banji && Digit1Selected) {
							Digit1Button.GetComponent<Renderer>().material = normal_jr;
							move++;
							change = true;
							banji = false;
							show_rvalue.text = "1";
						}
						break;
					case 3:
						if (shan && change) {
							Digit0Button.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "选择数字0";
						}
						else if (!shan && change) {
							Digit0Button.GetComponent<Renderer>().material = normal_jr;
							change = false;
							task1.GetComponent<Text>().text = "选择数字0";
						}

						if (banji && Digit0Selected) {
							Digit0Button.GetComponent<Renderer>().material = normal_jr;
							move++;
							change = true;
							banji = false;
							show_rvalue.text = "10";
						}
						break;
					case 4:
						if (shan && change) {
							KiloOhmButton.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "选择单位kΩ";
						}
						else if (!shan && change) {
							KiloOhmButton.GetComponent<Renderer>().material = normal_jr;
							change = false;
							task1.GetComponent<Text>().text = "选择单位kΩ";
						}


						if (banji && KiloOhmSelected) {
							KiloOhmButton.GetComponent<Renderer>().material = normal_jr;
							move++;
							change = true;
							banji = false;
							show_rvalue.text = "10kΩ";
						}
						break;
					case 5:
						if (shan&&change) {
							jrqueren.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "按下确定键";
						}
						else if (!shan && change) {
							jrqueren.GetComponent<Renderer>().material = normal_jr;
							change = false;
							task1.GetComponent<Text>().text = "按下确定键";
						}
						if (banji && tjrqueren) {
							jrqueren.GetComponent<Renderer>().material = normal_jr;
							move = 0;
							control.process++;
							change = true;
							banji = false;
							show_rvalue.text = "";
							NumberPanel.SetActive(false);
						}
						break;

				}
				break;
			// Stage 3 scripts the signal generator in this order: power on, key 5, frequency key,
			// Vpp key, key 2, frequency key again, then on/off. Each completion rewrites all four
			// display texts and the screen material, so the display depends only on the step
			// reached. For example, it shows 1KHZ and 1Vpp at power-on, 5KHZ after the first
			// frequency confirm, and 2Vpp after the second.
			case 3:
				switch (move) {
					case 0:
						if (shan && change) {
							hkaiguan.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请打开函数信号发生器。提示：将红点对准发生器开关并按下ok键";
						}
						else if (!shan && change) {
							hkaiguan.GetComponent<Renderer>().material = normal_hkg;
							change = false;
							task1.GetComponent<Text>().text = "请打开函数信号发生器。提示：将红点对准发生器开关并按下ok键";
						}
						// Power-on puts GeneratorOnMaterial on the generator screen hanpinmu and
						// writes its starting readout.
						if (banji && thkaiguan) {
							hkaiguan.GetComponent<Renderer>().material = normal_hkg;
							hanpinmu.GetComponent<Renderer>().material = GeneratorOnMaterial;
							FrequencyText.text = "1KHZ";
							VppText.text = "1Vpp";
							OffsetText.text = "0V";
							InputText.text = "";
							move++;
							change = true;
						}
						break;
					case 1:
						if (shan && change) {
							Key5Button.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请调节信号频率。提示：将红点对准键盘5并按下ok键";
						}
						else if (!shan && change) {
							Key5Button.GetComponent<Renderer>().material = normal_h5;
							change = false;
							task1.GetComponent<Text>().text = "请调节信号频率。提示：将红点对准键盘5并按下ok键";
						}
				

						if (banji && Key5Selected) {
							Key5Button.GetComponent<Renderer>().material = normal_h5;
							hanpinmu.GetComponent<Renderer>().material = GeneratorInputMaterial;
							FrequencyText.text = "1KHZ";
							VppText.text = "1Vpp";
							OffsetText.text = "0V";
							InputText.text = "5";
							move++;
							change = true;
							banji = false;
						}
						break;
					case 2:
						if (shan && change) {
							FrequencyButton.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请确定信号频率。提示：对准信号源闪烁按键按下OK键";
						}
						else if (!shan && change) {
							FrequencyButton.GetComponent<Renderer>().material = normal_hv;
							change = false;
							task1.GetComponent<Text>().text = "请确定信号频率。提示：对准信号源闪烁按键按下OK键";
						}
						if (banji && FrequencySelected) {
							FrequencyButton.GetComponent<Renderer>().material = normal_hv;
							hanpinmu.GetComponent<Renderer>().material = GeneratorOnMaterial;
							FrequencyText.text = "5KHZ";
							VppText.text = "1Vpp";
							OffsetText.text = "0V";
							InputText.text = "";
							move++;
							change = true;
							banji = false;
						}
						break;
					case 3:
						if (shan && change) {
							VppButton.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请切换发生器输入模式。提示：对准信号源闪烁按键按下OK键";
						}
						else if (!shan && change) {
							VppButton.GetComponent<Renderer>().material = normal_hv;
							change = false;
							task1.GetComponent<Text>().text = "请切换发生器输入模式。提示：对准信号源闪烁按键按下OK键";
						}

						if (banji && VppSelected) {
							VppButton.GetComponent<Renderer>().material = normal_hv;
							hanpinmu.GetComponent<Renderer>().material = GeneratorVppMaterial;
							FrequencyText.text = "5KHZ";
							VppText.text = "1Vpp";
							OffsetText.text = "0V";
							InputText.text = "";
							move++;
							change = true;
							banji = false;
						}
						break;
					case 4:
						if (shan && change) {
							Key2Button.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请调节信号频率。提示：将红点对准键盘2并按下ok键";
						}
						else if (!shan && change) {
							Key2Button.GetComponent<Renderer>().material = normal_h5;
							change = false;
							task1.GetComponent<Text>().text = "请调节信号频率。提示：将红点对准键盘2并按下ok键";
						}


						if (banji && Key2Selected) {
							Key2Button.GetComponent<Renderer>().material = normal_h5;
							hanpinmu.GetComponent<Renderer>().material = GeneratorVppInputMaterial;
							FrequencyText.text = "5KHZ";
							VppText.text = "1Vpp";
							OffsetText.text = "0V";
							InputText.text = "2";
							move++;
							change = true;
							banji = false;
						}
						break;
					case 5:
						if (shan && change) {
							FrequencyButton.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请确定信号峰峰值。提示：对准信号源闪烁按键按下OK键";
						}
						else if (!shan && change) {
							FrequencyButton.GetComponent<Renderer>().material = normal_hv;
							change = false;
							task1.GetComponent<Text>().text = "请确定信号峰峰值。提示：对准信号源闪烁按键按下OK键";
						}
						// The same object, named han-相位, confirms both the frequency here and the
						// peak-to-peak value.
						if (banji && FrequencySelected) {
							FrequencyButton.GetComponent<Renderer>().material = normal_hv;
							hanpinmu.GetComponent<Renderer>().material = GeneratorVppMaterial;
							FrequencyText.text = "5KHZ";
							VppText.text = "2Vpp";
							OffsetText.text = "0V";
							InputText.text = "";
							move++;
							change = true;
							banji = false;
						}
						break;
					case 6:
						if (shan && change) {
							honoff.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "使发生器使能。提示：对准信号源闪烁按键按下OK键";
						}
						else if (!shan && change) {
							honoff.GetComponent<Renderer>().material = normal_honoff;
							change = false;
							task1.GetComponent<Text>().text = "使发生器使能。提示：对准信号源闪烁按键按下OK键";
						}
						// Completion leaves honoff with the highlight material and jumps straight
						// to stage 4.
						if (banji && thonoff) {
							honoff.GetComponent<Renderer>().material = faliang;
							move = 0;
							control.process = 4;
							change = true;
							banji = false;
						}
						break;
				}

				break;
			// Stage 4 scripts the oscilloscope. Power-on draws the trace with amplitude factor 2,
			// followed by two rounds of pressing Joystick1Button2 and confirming the scale knob.
			// The first confirm shows 1v and redraws with factor 1; the second shows 500mv and
			// redraws with factor 2. The drawn height therefore doubles when the scale halves.
			case 4:
				switch (move) {
					case 0:
						if (shan && change) {
							skaiguan.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请打开示波器。提示：将红点对准示波器开关并按下ok键";
						}
						else if (!shan && change) {
							skaiguan.GetComponent<Renderer>().material = normal;
							change = false;
							task1.GetComponent<Text>().text = "请打开示波器。提示：将红点对准示波器开关并按下ok键";
						}

						// Power-on swaps the screen material, shows the waveform package object
						// and draws the first trace.
						if (banji && tskaiguan) {
							skaiguan.GetComponent<Renderer>().material = normal;
							spinmu.GetComponent<Renderer>().material = ScopeOnMaterial;
							spackge.SetActive(true);
							draw(2);
							move++;
							change = true;
						}
						break;
					case 1:
						if (shan && change) {
							bigsamll.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请按下大小调节键以调节示波器scale旋钮";
						}
						else if (!shan && change) {
							bigsamll.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请按下大小调节键以调节示波器scale旋钮";
						}

						// This step needs neither aiming nor banji; the joystick button alone
						// advances it.
						if (Input.GetKey(KeyCode.Joystick1Button2)) {
							bigsamll.GetComponent<Renderer>().material = normal_shoubing;
							move++;
							change = true;
						}
						break;
					case 2:
						if (shan && change) {
							svscal1.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请确定scale旋钮。提示：对准示波器闪烁按键按下OK键";
						}
						else if (!shan && change) {
							svscal1.GetComponent<Renderer>().material = normal;
							change = false;
							task1.GetComponent<Text>().text = "请确定scale旋钮。提示：对准示波器闪烁按键按下OK键";
						}
				

						if (banji && tsvscal1) {
							ScaleUnitText.text = "1v";
							draw(1);
							move++;
							change = true;
							banji = false;
						}
						break;
					case 3:
						if (shan && change) {
							bigsamll.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请按下大小调节键以调节示波器scale旋钮";
						}
						else if (!shan && change) {
							bigsamll.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请按下大小调节键以调节示波器scale旋钮";
						}
						if (Input.GetKey(KeyCode.Joystick1Button2))
						{
							bigsamll.GetComponent<Renderer>().material = normal_shoubing;
							move++;
							change = true;
						}
						break;
					case 4:
						if (shan && change) {
							svscal1.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请确定scale旋钮。提示：对准示波器闪烁按键按下OK键";
						}
						else if (!shan && change) {
							svscal1.GetComponent<Renderer>().material = normal;
							change = false;
							task1.GetComponent<Text>().text = "请确定scale旋钮。提示：对准示波器闪烁按键按下OK键";
						}

						if (banji && tsvscal1) {
							svscal1.GetComponent<Renderer>().material = normal;
							ScaleUnitText.text = "500mv";
							draw(2);
							move = 0;
							control.process = 5;
							change = true;
							banji = false;
						}
						break;
				}

				break;
			// Stage 5 toggles the circuit between two component sets with JoystickButton1. The
			// first press shows Resistor2, Capacitor2 and Rline; the second restores Resistor1,
			// Capacitor1 and Cline and moves on to stage 6.
			case 5:
				switch (move) {
					case 0:
						if (shan && change) {
							xitiao.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请按下微积分电路切换键，切换到微分状态";
						}
						else if (!shan && change) {
							xitiao.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请按下微积分电路切换键，切换到微分状态";
						}
						if (Input.GetKey(KeyCode.JoystickButton1)) {
							xitiao.GetComponent<Renderer>().material = normal_shoubing;
							move++;
							change = true;
							Resistor1Object.SetActive(false);
							Resistor2Object.SetActive(true);
							Capacitor1Object.SetActive(false);
							Capacitor2Object.SetActive(true);
							Rline.SetActive(true);
							Cline.SetActive(false);
						}
						break;
					case 1:
						if (shan && change) {
							xitiao.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请再次按下微积分电路切换键，切换到积分状态";
						}
						else if (!shan && change) {
							xitiao.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请再次按下微积分电路切换键，切换到积分状态";
						}
						if (Input.GetKey(KeyCode.JoystickButton1))
						{
							xitiao.GetComponent<Renderer>().material = normal_shoubing;
							move = 0;
							control.process++;
							change = true;
							Resistor1Object.SetActive(true);
							Resistor2Object.SetActive(false);
							Capacitor1Object.SetActive(true);
							Capacitor2Object.SetActive(false);
							Rline.SetActive(false);
							Cline.SetActive(true);
						}
						break;
				}
				break;
			// Stage 6 waits for JoystickButton3 and then sets control.process to 0, a value no
			// case handles, so useintro does nothing afterwards. Leaving the scene then goes
			// through JoystickButton1 or the back target.
			case 6:
				switch (move) {
					case 0:
						if (shan && change)  {
							menu.GetComponent<Renderer>().material = faliang;
							change = false;
							task1.GetComponent<Text>().text = "请按下菜单键，返回主界面";
						}
						else if (!shan && change) {
							menu.GetComponent<Renderer>().material = normal_shoubing;
							change = false;
							task1.GetComponent<Text>().text = "请按下菜单键，返回主界面";
						}
					
						if (Input.GetKey(KeyCode.JoystickButton3)) {
							menu.GetComponent<Renderer>().material = normal_shoubing;
							move = 0;
							control.process = 0;
							change = true;
						}
						break;
				}
				break;
		}
	}

	/// <summary>
	/// Replaces the oscilloscope trace with a clamped sine of amplitude B*A around height f0. It
	/// destroys the previous line and builds 1000 points for k from -500 to 499, with x = -k*C
	/// mapped to the horizontal coordinate y = -x - B1 at a fixed depth of 0.3733. With T = 0.0185
	/// and x spanning about ±0.0925, the trace shows about ten periods.
	/// </summary>
	void draw(int A) {
		float f0 = 1.09f;//y中点
		float B1 = 0.836f;//x偏移量
		float fmax = 1.14605f;
		float fmin = 1.03303f;
		float T = 25 * 0.00074f;
		float B = 0.014f;
		float x = 0;
		float y = 0;
		float C = 0.000185f;
		// Destroying the old line first keeps repeated calls from leaving earlier traces in the
		// scene.
		VectorLine.Destroy(ref line);
		points = new List<Vector3>();
		line = new VectorLine("Line", points, texture, 1.0f, LineType.Continuous);
		for (int k = -500; k < 500; k++)
		{
			// For example, k = -500 gives x = 0.0925 and y = -0.9285, and k = 499 gives x =
			// -0.092315 and y = -0.743685.
			x = k * -C;
			y = -x - B1;
			float f = B * A * Mathf.Sin(2 * Mathf.PI / T * x) + f0;
			// Clamping keeps the trace between 1.03303 and 1.14605. For the factors 1 and 2 used
			// here it never acts (A = 2 peaks at 1.09 + 0.028 = 1.118); it starts to bite at A =
			// 5, which would peak at 1.16.
			if (f > fmax)
			{
				f = fmax;
			}
			if (f < fmin)
			{
				f = fmin;
			}
			points.Add(new Vector3(y, f, 0.3733f));
		}
		// Draw3DAuto renders the line in 3D space and keeps it drawn on later frames.
		line.Draw3DAuto();
	}

	/// <summary>
	/// Flips shan every 1.1 seconds and sets change on each flip, which makes useintro re-apply the
	/// current step's material; alternating between faliang and the normal material produces the
	/// blink. With shan starting false, the first flip at about 0.5 seconds turns it on. Unless
	/// change is set in the Inspector, nothing is prompted before that flip.
	/// </summary>
	private void yishanyisanliangjingjing() {
		if (timer_choose < 0)
		{
			change = true;
			if (shan)
			{
				shan = false;
			}
			else {
				shan = true;
			}
			timer_choose = 1.1f;//闪烁频率
		}
		else
		{
			timer_choose -= Time.deltaTime;
		}
	}
	/// <summary>
	/// Decides whether this frame counts as a confirm, according to control.type_interact. In mode
	/// 1 it counts down while the hit name equals the previous frame's; after 3 seconds of steady
	/// gaze it sets banji and restarts the countdown, so holding gaze on one object confirms again
	/// every 3 seconds. A different name resets the countdown and clears banji. Only hits reach
	/// this method, so looking at nothing neither advances nor resets the countdown. In mode 2 a
	/// JoystickButton0 press confirms.
	/// </summary>
	private void testbanji(GameObject e) {
		switch (control.type_interact) {
			case 1://长时间注视选择
				if(lastname == e.name) {//如果射线检测到的名称和以前相同
					timer -= Time.deltaTime;
					if (timer < 0) {
						timer = 3;
						banji = true;//注视三秒条件
					}
				}
				else {
					timer = 3;
					banji = false;
				}
				break;
			case 2://手柄选择
				if(Input.GetKeyDown(KeyCode.JoystickButton0)) {
					banji = true;
				}
				break;
		}
	}
}
