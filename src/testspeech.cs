/*
 * Turns recognized speech into actions in a Unity scene: kaishi asks the Android activity to start
 * recognition, speech receives the text, and zhixing applies it each frame. The text can zoom both
 * cameras, move person, or set flags and materials on the static CircuitLabController. Update
 * calls kaishi whenever speech_start is set, then calls zhixing every frame, and zhixing acts only
 * while control.type_interact is 1. Movement words are kept in move_str and repeat every frame,
 * while the other command words clear speech_str so they act once. Two timers restart recognition:
 * a 0.5 second delay after a status string, and a 15 second countdown.
 */
using UnityEngine;
using UnityEngine.UI;
public class testspeech : MonoBehaviour {
    public InputField shurukuang;
    public GameObject person;
    public Camera camera1;
    public Camera camera2;
    /// <summary>
    /// A value of 3 reverses every movement direction and changes which z bound allows zooming.
    /// Start sets it to 1.
    /// </summary>
    public int cd_type;
    public float moveSpeed;
    public bool speech_start;
    public bool time_start;
    /// <summary>
    /// Seconds left before recognition restarts. Update counts it down only while time_start is
    /// set, and it is reset to 0.5 each time it fires.
    /// </summary>
    public float time_count;
    /// <summary>
    /// A countdown that zhixing runs. When it drops below zero, recognition restarts and the count
    /// goes back to 15.
    /// </summary>
    public float time_count_end;
    /// <summary>
    /// The last movement word heard. It stays set across frames, so the motion goes on until
    /// another movement word replaces it or tvoice_stop clears it.
    /// </summary>
    public string move_str;
    public string speech_str;
    public GameObject VA_shift;
    public GameObject addz;
    public GameObject bigsmall;
    public GameObject voice_stop;
    public Material clockwise;
    public Material anticclockwise;
    public Material cutiao;
    public Material xitiao;
    public Material zengda;
    public Material jianxiao;

    // Start is called before the first frame update
    void Start()
    {
        // Set so the first Update starts recognition at once.
        speech_start = true;
        moveSpeed = 0.006f;
        cd_type = 1;
        time_start = false;
        time_count = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
       
        if(speech_start)
        {
            // Clearing time_start here cancels any delayed restart that was still waiting.
            kaishi();
            speech_start = false;
            time_start = false;
        }
        if(time_start==true)
        {
          
            // At 60 frames per second, 0.5 falls below zero after about 30 frames. The restart
            // then happens through the first branch on the next frame.
            if (time_count <0)
            {
                
                time_count = 0.5f;
                speech_start = true;
                time_start = false;
                

            }
            else
            {
                time_count -= Time.deltaTime;
            }
        }
        // Runs every frame, after the restart checks.
        zhixing();
    }
    public void kaishi()
    {
        // Gets the running Android activity through UnityPlayer.currentActivity and calls its
        // StartActivity1 method, so this works only in an Android player.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("StartActivity1");
        
    }
    public void speech(string str)
    {
        // Shows the text and stores it. Matching happens later, in zhixing.
        shurukuang.text = str;
        speech_str = str;
    }
    public void  zhixing()
    {
        if(control.type_interact==1)
        {
            // An outside stop request clears the stored movement and resets the flag, so it is
            // handled once.
            if (control.tvoice_stop == true)
            {
                move_str = "";
                control.tvoice_stop = false;
                control.voice_moving = false;
            }

            // speech_str is not cleared for movement words, so this match repeats on every frame
            // until new speech arrives.
            if (speech_str == "向前" || speech_str == "前进" || speech_str == "向后" || speech_str == "后退"
               || speech_str == "向左" || speech_str == "左移" || speech_str == "向右" || speech_str == "右移"
               || speech_str == "停止" || speech_str == "停")
            {
                voice_stop.SetActive(true);
                control.voice_moving = true;
                move_str = speech_str;
            }
            // Zooming is allowed while the view is at or below 55.4 and person is inside the z
            // bound for the current cd_type.
            if ((person.transform.localPosition.z <= 1.11797f && camera1.fieldOfView <= 55.4f && cd_type != 3) || (person.transform.localPosition.z >= -1.23f && camera1.fieldOfView <= 55.4f && cd_type == 3))
            {
                // Both the word and its short form are read from move_str, so either one keeps
                // acting until another movement word or tvoice_stop replaces it.
                if (move_str == "停止" || move_str == "停")
                {
                    control.voice_moving = false;
                }
                if (move_str == "向前" || move_str == "前进")
                {
                    Debug.Log("gxhs");
                    // Each frame lowers the field of view by 0.2, so 55.4 becomes 55.2 and then
                    // 55.0. The lower block is then skipped, so the camera zooms in instead of
                    // moving person.
                    camera1.fieldOfView -= 0.2f;
                    camera2.fieldOfView -= 0.2f;
                }
                if (move_str == "向后" || move_str == "后退")
                {
                    camera1.fieldOfView += 0.2f;
                    camera2.fieldOfView += 0.2f;
                }
            }
            // At 55.4 both blocks can run in the same frame. A backward word raises the view to
            // 55.6 above, then this block clamps it back to 55.4 and moves person backward.
            if (camera1.fieldOfView >= 55.4f)
            {
                camera1.fieldOfView = 55.4f;
                camera2.fieldOfView = 55.4f;
                if (cd_type != 3)
                {
                    if (move_str == "停止" || move_str == "停")
                    {
                        control.voice_moving = false;
                    }
                    if (move_str == "向前" || move_str == "前进")
                    {
                        person.transform.Translate(Vector3.forward * moveSpeed);
                    }
                    if (move_str == "向后" || move_str == "后退")
                    {
                        person.transform.Translate(Vector3.forward * moveSpeed * -1);

                    }
                    if (move_str == "向左" || move_str == "左移")
                    {
                        person.transform.Translate(Vector3.left * moveSpeed);

                    }
                    if (move_str == "向右" || move_str == "右移")
                    {
                        person.transform.Translate(Vector3.right * moveSpeed);
                    }
                }
                else
                {
                    if (move_str == "停止" || move_str == "停")
                    {
                        control.voice_moving = false;
                    }
                    // Same words as the branch above, with every direction reversed for cd_type 3.
                    if (move_str == "向前" || move_str == "前进")
                    {
                        person.transform.Translate(Vector3.forward * moveSpeed * -1);
                    }
                    if (move_str == "向后" || move_str == "后退")
                    {
                        person.transform.Translate(Vector3.forward * moveSpeed);

                    }
                    if (move_str == "向左" || move_str == "左移")
                    {
                        person.transform.Translate(Vector3.left * moveSpeed * -1);

                    }
                    if (move_str == "向右" || move_str == "右移")
                    {
                        person.transform.Translate(Vector3.right * moveSpeed * -1);
                    }
                }
                // The words below are handled only at the full 55.4 view. Each one clears
                // speech_str, so it takes effect once.
                if (speech_str == "粗调")
                {
                    speech_str = "";
                    CircuitLabController.shift = false;
                    VA_shift.GetComponent<Renderer>().material = cutiao;
                }
                if (speech_str == "细调")
                {
                    speech_str = "";
                    CircuitLabController.shift = true;
                    VA_shift.GetComponent<Renderer>().material = xitiao;


                }
                if (speech_str == "顺时针调节" || speech_str == "顺时针")
                {
                    speech_str = "";
                    CircuitLabController.TurnClockwise = true; CircuitLabController.TurnAnticlockwise = false;
                    CircuitLabController.turn_up = true;
                    CircuitLabController.adjust_small = false;
                    addz.GetComponent<Renderer>().material = zengda;
                    bigsmall.GetComponent<Renderer>().material = clockwise;
                }
                if (speech_str == "逆时针调节" || speech_str == "逆时针")
                {
                    speech_str = "";
                    CircuitLabController.TurnClockwise = false;
                    CircuitLabController.TurnAnticlockwise = true;
                    CircuitLabController.turn_up = false;
                    CircuitLabController.adjust_small = true;
                    addz.GetComponent<Renderer>().material = jianxiao;
                    bigsmall.GetComponent<Renderer>().material = anticclockwise;
                }
                if (speech_str == "积分电路")
                {
                    speech_str = "";
                    CircuitLabController.RcSwitchRequested = true;
                    CircuitLabController.rc_type = 2;
                }
                if (speech_str == "微分电路")
                {
                    speech_str = "";
                    CircuitLabController.RcSwitchRequested = true;
                    CircuitLabController.rc_type = 1;
                }
                // Each time this word is spoken, menuinput switches to the other value.
                if (speech_str == "菜单")
                {

                    if (CircuitLabController.menuinput)
                    {
                        speech_str = "";
                        CircuitLabController.menuinput = false;
                    }
                    else
                    {
                        speech_str = "";
                        CircuitLabController.menuinput = true;
                    }

                }
            }
            // speech_str is not cleared here, so while it holds a status string this runs every
            // frame. time_start is set again after each restart, and the 15 second countdown is
            // held at 15.
            if (speech_str == "结束录音啦"||speech_str== "发生错误啦")
            {
                time_start = true;
                time_count_end = 15f;
            }
            // If nothing resets this countdown for 15 seconds, recognition is restarted.
            if (time_count_end < 0)
            {
                speech_start = true;
                time_start = false;
                time_count = 0.5f;
                time_count_end = 15f;

               


            }
            else
            {
                time_count_end -= Time.deltaTime;
            }
         
           
        }
        
    }
}
