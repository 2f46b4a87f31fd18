/*
 * Drives a gaze-controlled 3D menu that moves between three panels: the main menu, an
 * interaction-mode page and a level page. Every frame a short ray from just below the camera finds
 * the collider being looked at. It lights the matching button, sets that button's hover flag, and
 * restores the button it has left. A selection fires as the one-frame flag banji, either after
 * three seconds of steady gaze or on joystick button 0, depending on control.type_interact. The
 * menu, mode and level handlers then run in that order. Each acts only when banji and its button's
 * flag are both set, and most of them clear banji once they act.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Name of the collider hit on the previous hit frame. It is compared with the current hit to
    /// time the dwell and to know which button to restore.
    /// </summary>
    private string lastname="";
    /// <summary>
    /// Seconds of gaze left before a dwell selection; it goes back to 3 whenever the gazed collider
    /// changes.
    /// </summary>
    private float timer = 3f;
    public Camera camera1;//摄像头
    public GameObject hitpoint;//射线击中点
    private Vector3 originPos;//射线起点
    private Vector3 direction;//射线方向
    private Vector3 targetPos;//射线无碰撞返回的默认击中位置
    private RaycastHit hit;//射线击中信息
    public const float maxDistance = 2f;//射线最大长度
    /// <summary>
    /// One-frame selection trigger: set by use_t1, consumed by the handlers, and cleared at the end
    /// of Update if nothing consumed it.
    /// </summary>
    public bool banji;
    /// <summary>
    /// Each button below is a GameObject whose renderer swaps between mbordinary and mblight,
    /// paired with a bool that stays true while the ray rests on its collider.
    /// </summary>
    public GameObject bexer_camp;
    public bool tbexer_camp;
    public GameObject bnew_teach;
    public bool tbnew_teach;
    public GameObject bthrough_type;
    public bool tbthrough_type;
    public GameObject buse_help;
    public bool tbuse_help;
    public GameObject bquit;
    public bool tbquit;
    /// <summary>
    /// mainmenu, interact_page and pass_page are the three panels switched with SetActive to move
    /// between menu steps.
    /// </summary>
    public GameObject mainmenu;
    public GameObject bred_point;
    public bool tbred_point;
    public GameObject bhand_shank;
    public bool tbhand_shank;
    public GameObject interact_page;
    public GameObject bfirst_pass;
    public bool tbfirst_pass;
    public GameObject bsecond_pass;
    public bool tbsecond_pass;
    public GameObject bthird_pass;
    public bool tbthird_pass;
    public GameObject bfourth_pass;
    public bool tbfourth_pass;
    public GameObject breturn;
     public bool tbreturn;
     public GameObject pass_page;
     public Material mbordinary;
     public Material mblight;

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // When control.nextpass is set on arrival, the scene opens straight on the level page,
        // then clears the flag so the next load shows the main menu.
        if(control.nextpass)
        {
            mainmenu.SetActive(false);
            interact_page.SetActive(false);
            pass_page.SetActive(true);
            control.nextpass = false;
        }
        // Normalizes the input mode: 2 stays 2 and any other value, such as 0, becomes 1, so
        // use_t1 always lands in a handled case.
        if(control.type_interact==2)
        {
            control.type_interact = 2;
        }else
        {
            control.type_interact = 1;
        }
        banji = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Order matters: the raycast sets banji and the hover flags first, then the menu, mode and
        // level handlers read them in turn.
        testraycast();
        menu_function();
        interact_function();
        selete_pass();
        // A selection that no handler consumed is dropped here, so it can't fire on a later frame
        // or on a different button.
        if (banji)
        {
            banji = false;
        }
    }
    private void testraycast()
    {
        // The ray starts 0.1 units below the camera and points along its forward axis; targetPos
        // is where a 2-unit ray would end.
        originPos = new Vector3( camera1.transform.position.x, camera1.transform.position.y-0.1f, camera1.transform.position.z);
        direction =camera1.transform.forward;
        targetPos =originPos+ camera1.transform.forward * maxDistance;
        if (Physics.Raycast(new Ray(originPos, direction),out hit,maxDistance))
        {
            if(hit.collider != null)
            {
                hitpoint.transform.localPosition = hit.point;
                // use_t1 runs before lastname is updated, so it still sees the previous frame's
                // target when timing the dwell.
                use_t1(hit.collider.gameObject);
                // When the target has changed, the previous button is restored by name before
                // lastname moves on.
                if (lastname != hit.collider.name&&lastname!=null)
                {
                    testraycastout(lastname);
                }
                lastname = hit.collider.gameObject.name;
            }
            else
            {
                hitpoint.transform.localPosition = targetPos;
            }
        }else
        {
            // With nothing hit, the marker sits at the ray's far end, and the last highlighted
            // button keeps its state.
            hitpoint.transform.localPosition = targetPos;
        }
    }
    /// <summary>
    /// In mode 1 each consecutive frame on the same collider subtracts deltaTime; at 60 fps about
    /// 180 frames bring 3 below 0, banji fires and the timer restarts. The first frame on a new
    /// collider only resets the timer. In mode 2 a joystick button press fires banji at once. The
    /// collider name then picks which button to light.
    /// </summary>
    private void use_t1(GameObject e)
    {
        switch(control.type_interact)
        {
            case 1:
                if(lastname==e.name)
                {
                    timer = timer - Time.deltaTime;
                    if (timer < 0f)
                    {
                        timer = 3f;
                        banji = true;
                    }
                }else
                {
                    timer = 3f;
                    banji = false;
                }
                break;
            case 2:
                if (Input.GetKeyDown(KeyCode.JoystickButton0))
                {
                    banji = true;
                }
                break;
            default:
                break;
        }
        // Names must match exactly; a collider missing from this list can still fire banji but
        // lights no button and sets no flag.
        if (e.name == "训练营碰撞")
        {
            bexer_camp.GetComponent<Renderer>().material = mblight;
            tbexer_camp = true;
        }
        if (e.name == "新手教程碰撞")
        {
            bnew_teach.GetComponent<Renderer>().material = mblight;
            tbnew_teach = true;
        }
        if (e.name == "通关模式碰撞")
        {
            bthrough_type.GetComponent<Renderer>().material = mblight;
            tbthrough_type = true;
        }
        if (e.name == "退出碰撞")
        {
            bquit.GetComponent<Renderer>().material = mblight;
            tbquit = true;
        }
        if (e.name == "使用帮助碰撞")
        {
            buse_help.GetComponent<Renderer>().material = mblight;
            tbuse_help = true;
        }
        if (e.name == "第1关碰撞")
        {
            bfirst_pass.GetComponent<Renderer>().material = mblight;
            tbfirst_pass = true;
        }
        if (e.name == "第2关碰撞")
        {
            bsecond_pass.GetComponent<Renderer>().material = mblight;
            tbsecond_pass = true;
        }
        if (e.name == "第3关碰撞")
        {
            bthird_pass.GetComponent<Renderer>().material = mblight;
            tbthird_pass = true;
        }
        if (e.name == "第4关碰撞")
        {
            bfourth_pass.GetComponent<Renderer>().material = mblight;
            tbfourth_pass = true;
        }
        if (e.name == "返回碰撞")
        {
            breturn.GetComponent<Renderer>().material = mblight;
            tbreturn = true;
        }
        if (e.name == "手柄")
        {
            bhand_shank.GetComponent<Renderer>().material = mblight;
            tbhand_shank = true;
        }
        if (e.name == "红点")
        {
            bred_point.GetComponent<Renderer>().material = mblight;
            tbred_point = true;
        }
    }
    /// <summary>
    /// Undoes use_t1 for the named collider by restoring the normal material and clearing its flag;
    /// an unknown name changes nothing.
    /// </summary>
    private void testraycastout(string e)
    {
        if (e == "训练营碰撞")
        {
            bexer_camp.GetComponent<Renderer>().material = mbordinary;
            tbexer_camp = false;
        }
        if (e == "新手教程碰撞")
        {
            bnew_teach.GetComponent<Renderer>().material = mbordinary;
            tbnew_teach = false;
        }
        if (e == "通关模式碰撞")
        {
            bthrough_type.GetComponent<Renderer>().material = mbordinary;
            tbthrough_type = false;
        }
        if (e == "退出碰撞")
        {
            bquit.GetComponent<Renderer>().material = mbordinary;
            tbquit = false;
        }
        if (e == "使用帮助碰撞")
        {
            buse_help.GetComponent<Renderer>().material = mbordinary;
            tbuse_help = false;
        }
        if (e == "第1关碰撞")
        {
            bfirst_pass.GetComponent<Renderer>().material = mbordinary;
            tbfirst_pass = false;
        }
        if (e == "第2关碰撞")
        {
            bsecond_pass.GetComponent<Renderer>().material = mbordinary;
            tbsecond_pass = false;
        }
        if (e == "第3关碰撞")
        {
            bthird_pass.GetComponent<Renderer>().material = mbordinary;
            tbthird_pass = false;
        }
        if (e == "第4关碰撞")
        {
            bfourth_pass.GetComponent<Renderer>().material = mbordinary;
            tbfourth_pass = false;
        }
        if (e == "返回碰撞")
        {
            breturn.GetComponent<Renderer>().material = mbordinary;
            tbreturn = false;
        }
        if (e == "手柄")
        {
            bhand_shank.GetComponent<Renderer>().material = mbordinary;
            tbhand_shank = false;
        }
        if (e == "红点")
        {
            bred_point.GetComponent<Renderer>().material = mbordinary;
            tbred_point = false;
        }
    }
    private void quit()
    {
        Application.Quit();
    }
    /// <summary>
    /// Each of the first three choices stores its mode in control.type (1, 2 or 3) and swaps the
    /// main menu for the interaction page; return skips the remaining checks. Quit leaves banji
    /// set.
    /// </summary>
    private void menu_function()
    {
        if(banji&&tbexer_camp)
        {
            control.type = 1;
            banji = false;
            mainmenu.SetActive(false);
            interact_page.SetActive(true);
            return;
        }
        if (banji&&tbthrough_type)
        {
            control.type = 2;
            banji = false;
            mainmenu.SetActive(false);
            interact_page.SetActive(true);
            return;
        }
        if(banji&&tbnew_teach)
        {
            control.type = 3;
            banji = false;
            mainmenu.SetActive(false);
            interact_page.SetActive(true);
            return;
        }
        if (banji&&tbquit)
        {
            quit();
            return;
        }
    }
    /// <summary>
    /// The red point selects dwell input (type_interact 1) and the hand shank selects joystick
    /// input (2). Either then routes on control.type: 1 loads build index 3, 2 opens the level
    /// page, 3 loads build index 2, and any other value only changes the input mode.
    /// </summary>
    private void interact_function()
    {
        if(banji&&tbred_point)
        {
            banji = false;
            control.type_interact = 1;
            switch (control.type)
            {
                case 1:
                    SceneManager.LoadScene(3);
                    break;
                case 2:
                    interact_page.SetActive(false);
                    pass_page.SetActive(true);
                    break;
                case 3:
                    SceneManager.LoadScene(2);
                    break;
                default:
                    break;
            }
        }
        // The red-point branch clears banji, so at most one of these two branches acts per frame.
        if(banji&&tbhand_shank)
        {
            banji = false;
            control.type_interact = 2;
            switch (control.type)
            {
                case 1:
                    SceneManager.LoadScene(3);
                    break;
                case 2:
                    interact_page.SetActive(false);
                    pass_page.SetActive(true);
                    break;
                case 3:
                    SceneManager.LoadScene(2);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Level picks count only in mode 2. Each sets process1 to its level number and sets
    /// customstart, then loads build index 3 only if process2 is at least that number. With
    /// process2 = 2, picking level 3 stores process1 = 3 but stays on the page.
    /// </summary>
    private void selete_pass()
    {
        if (control.type == 2)
        {
            if(banji&&tbfirst_pass)
            {
                control.process1 = 1;
                control.customstart = true;
                if (control.process2>=control.process1)
                {
                    SceneManager.LoadScene(3);
                }
                banji = false;
            }
            if (banji&&tbsecond_pass)
            {
                control.customstart = true;
                control.process1 = 2;
                if (control.process2 >= control.process1)
                {
                    SceneManager.LoadScene(3);
                }
                banji = false;
            }
            if (banji&&tbthird_pass)
            {
                control.customstart = true;
                control.process1 = 3;
                if (control.process2 >= control.process1)
                {
                    SceneManager.LoadScene(3);
                }
                banji = false;
            }
            if (banji&&tbfourth_pass)
            {
                control.customstart = true;
                control.process1 = 4;
                if (control.process2 >= control.process1)
                {
                    SceneManager.LoadScene(3);
                }
                banji = false;
            }
            // Return shows the main menu and hides the level page; banji is left for the end of
            // Update to clear.
            if(banji&&tbreturn)
            {
                mainmenu.SetActive(true);
                pass_page.SetActive(false);
            }
        }
    }
}
