/*
 * Casts a gaze ray from just below camera1 along its view direction and moves the yuan marker to
 * wherever it lands. The name of the collider it hits is turned into a boolean flag that other
 * parts of this partial class read. When the gazed collider's name differs from the one kept in
 * thingname, testraycastout runs first, while the old name is still stored, and only then is
 * thingname overwritten; a miss also ends in testraycastout. Most matched names also give the
 * matching object the faliang material and/or a fixed local scale. Many branches then call cd_time
 * after their flag is already set.
 */
using UnityEngine;
    public partial class CircuitLabController : MonoBehaviour
    {
       
        /// <summary>
        /// Handles one gaze sample: one raycast and at most one name branch. The name literals
        /// below are all different, so at most one name test matches per call, though the
        /// striggerpos transform test can match alongside it. The tests are separate ifs rather
        /// than else-if, so every test is evaluated on every hit.
        /// </summary>
        void testraycastin()
        {
          
            // The ray starts 0.1 units below the camera on the world Y axis. For example, a camera
            // at (0, 1.6, 0) gives an origin of (0, 1.5, 0).
            originPos = new Vector3(camera1.transform.position.x,  camera1.transform.position.y-0.1f,camera1.transform.position.z);
            direction = camera1.transform.forward;
            // The far end of the ray, used to park the marker when nothing is hit. With forward
            // (0, 0, 1) and maxDistance 10, the origin (0, 1.5, 0) gives a target of (0, 1.5, 10).
            targetPos = originPos + camera1.transform.forward * maxDistance;
           

            // Only the first collider along the ray within maxDistance counts, so a nearer object
            // hides any button behind it.
            if (Physics.Raycast(new Ray(originPos,direction), out hit, maxDistance))
            {

                // Fires only when the gaze moves from one named collider straight onto another.
                // The null test means the very first hit after thingname starts out null does not
                // call testraycastout.
                if (thingname != hit.collider.name && thingname!=null)
                {
                    // Runs before thingname is overwritten below, so testraycastout still sees the
                    // previous target's name and whatever flags it set.
                    testraycastout();
                }
               
                // Editor-only visual aid in the Scene view, drawn from the ray origin to the hit
                // point.
                Debug.DrawLine(originPos, hit.point, Color.red);

                
                // Sets the marker's local position to the hit point and records the hit. Because
                // thingname is updated here, the next call with the same target finds the names
                // equal and skips testraycastout. A flag set below therefore stays set while the
                // gaze rests on that object.
                if (hit.collider != null) 
                {
                    //箭头指示器
                    yuan.transform.localPosition = hit.point;
                    //圆柱射到的物体操作
                    touchthing = true;
                    // The stored name is the only record of the current target; the name
                    // comparison above depends on it on the next call.
                    thingname = hit.collider.name;
                }
                     
                else
                {
                    //箭头指示器
                    yuan.transform.localPosition = targetPos;
                }

                // Compares the transform itself rather than its name, so this test is independent
                // of the name tests that follow and can match on the same hit.
                if (hit.collider.transform == striggerpos.transform)
                {
                    tstriggerpos = true;
                  // Swaps the whole material and sets a fixed scale; nothing in this method puts
                  // the old material or scale back.
                  striggerpos.GetComponent<Renderer>().material= faliang;
                    striggerpos.transform.localScale = new Vector3(1f, 1f, 1f);
                }

                // Sets the flag on the control object rather than on this class.
                if (hit.collider.name == "voice_stop")
                {
                    control.tvoice_stop = true;
                    // Deactivating the object also takes its collider out of physics queries, so
                    // later rays pass through to whatever lies behind it.
                    voice_stop.SetActive(false);
                }

                if(hit.collider.name =="returnselect" )
                {
                    t_returnselect = true;
                    // The X and Y scale of 15 and 8 with a thin Z of 0.002 suggests a flat panel;
                    // taskback below gets the same values.
                    returnselect.transform.localScale = new Vector3(15f, 8, 0.002f);
                }
                if(hit.collider.name== "taskback")
                {
                    t_taskback= true;
                    taskback.transform.localScale = new Vector3(15f, 8, 0.002f);

                }
                // Only changes the material; unlike the buttons above, no scale is set.
                if(hit.collider.name== "currenttask")
                {
                    t_currenttask = true;
                    currenttask.GetComponent<Renderer>().material = faliang;
                }

                // The Chinese name must match the GameObject name exactly, including the doubled
                // parentheses' inner string.
                if ((hit.collider.name =="移动键"))
                {
                    tmove = true;
                    movebutton.transform.localScale = new Vector3(0.08f, 0.08f, 0.002f);

                }
                // The six dial cylinders only raise a selection flag; none of them changes a
                // material, scale or calls cd_time.
                if (hit.collider.name == "Cylinder021 1")
                {
                    Dial10kSelected = true;
                }
                if (hit.collider.name == "Cylinder011 1")
                {
                    Dial1kSelected = true;
                }
                if (hit.collider.name == "Cylinder001")
                {
                    Dial100Selected = true;
                }
                if (hit.collider.name == "Cylinder031 1")
                {
                    Dial10Selected = true;
                }
                if (hit.collider.name == "Cylinder041")
                {
                    Dial1Selected = true;
                }
                if (hit.collider.name == "Cylinder051")
                {
                    Dial01Selected = true;
                }
                // The flag is named tshift, but the object rescaled is VA_shift.
                if (hit.collider.name == "粗调细调")
                {
                    tshift = true;
                    VA_shift.transform.localScale = new Vector3(0.1f, 0.1f, 0.001f);
                }
                // The power object gets a uniform scale of 2 on all three axes, larger than the
                // 1.4 used for the keypad keys further down.
                if (hit.collider.name == "直流源-power")
                {
                   
                    
                    tykaiguan = true;
                    ykaiguan.GetComponent<Renderer>().material = faliang;
                    ykaiguan.transform.localScale = new Vector3(2f, 2f, 2f);
                }
                if (hit.collider.name == "直流源-output")
                {
                    tyoutput= true;
                    youtput.GetComponent<Renderer>().material = faliang;
                    youtput.transform.localScale = new Vector3(1f, 1f, 1.4f);

                }
                // V1, A1, V2 and A2 share the same scale of (0.7, 0.7, 1.99). Each one sets only
                // its own flag and object.
                if (hit.collider.name == "V1")
                {
                    tyv1adjust=true;
                    yv1adjust.GetComponent<Renderer>().material = faliang;
                    yv1adjust.transform.localScale = new Vector3(0.7f, 0.7f, 1.99f);
                }
                if (hit.collider.name == "A1")
                {
                    tyA1adjust=true;
                    yA1adjust.GetComponent<Renderer>().material = faliang;
                    yA1adjust.transform.localScale = new Vector3(0.7f, 0.7f, 1.99f);
                }
                if (hit.collider.name == "V2")
                { 
                    tyv2adjust=true;
                    yv2adjust.GetComponent<Renderer>().material = faliang;
                    yv2adjust.transform.localScale = new Vector3(0.7f, 0.7f, 1.99f);
                }if (hit.collider.name == "A2")
                {
                    tyA2adjust=true;
                    yA2adjust.GetComponent<Renderer>().material = faliang;
                    yA2adjust.transform.localScale = new Vector3(0.7f, 0.7f, 1.99f);
                }
                //实验三类型转换
                if (hit.collider.name == "实验三类型转换")
                {
                    // Here the material is swapped before the flag is set; neither step depends on
                    // the other.
                    buttone.GetComponent<Renderer>().material = faliang;
                    tbuttone=true;
                }
                //音乐
                if (hit.collider.name == "music")
                {
                  
                    // Scaling Y to 0.001 flattens the music object. No material is changed, and
                    // playmusic is the only flag set.
                    music.transform.localScale = new Vector3(0.045f, 0.001f, 0.045f);
                    playmusic = true;
                    
                }
                //关卡选择
                if (hit.collider.name == "关卡1"&& maxnumber>=1)
                {
               
                    // Level buttons respond only up to maxnumber. For example, with maxnumber = 3,
                    // gazing at 关卡1 to 关卡3 sets cust1 to cust3, while 关卡4 to 关卡6 match by name but
                    // fail the gate and change nothing.
                    custom1.transform.localScale = new Vector3(1.5f, 1.5f, 0.01f);

                    cust1 = true;
                }
                // Same gate as above, with a threshold of 2; a value of 0 or below blocks every
                // level button.
                if (hit.collider.name == "关卡2"&& maxnumber >= 2)
                {
                 
                    custom2.transform.localScale = new Vector3(1.5f, 1.5f, 0.01f);

                    cust2 = true;
                }
                if (hit.collider.name == "关卡3"&& maxnumber>=3)
                {
                    
                    custom3.transform.localScale = new Vector3(1.5f, 1.5f, 0.01f);

                    cust3 = true;
                }
                if (hit.collider.name == "关卡4"&& maxnumber >= 4)
                {
                  
                    custom4.transform.localScale = new Vector3(1.5f, 1.5f, 0.01f);

                    cust4 = true;
                }
                if (hit.collider.name == "关卡5"&& maxnumber >= 5)
                {
               
                    custom5.transform.localScale = new Vector3(1.5f, 1.5f, 0.01f);

                    cust5 = true;
                }
                if (hit.collider.name == "关卡6"&& maxnumber >= 6)
                {
                    // The last level button shares the gate rule and the 1.5 by 1.5 by 0.01
                    // highlight scale with the other five.
                    custom6.transform.localScale = new Vector3(1.5f, 1.5f, 0.01f);
                    cust6 = true;
                }
                // Sets return_menu and highlights returnmenu; the flag and the object have
                // different word order in their names.
                if (hit.collider.name == "返回主菜单")
                {
                    return_menu = true;
                    returnmenu.GetComponent<Renderer>().material = faliang;
                }
                //通关标识
                if (hit.collider.name == "通关标识")
                {
                    // Gazing at 通关标识 raises xiayiguan and highlights customsmark.
                    xiayiguan = true;
                    customsmark.GetComponent<Renderer>().material = faliang;
                }
                //摄像头菜单键
                if (hit.collider.name == "菜单键")
                {
                    // Gazing at 菜单键 raises menu_come and highlights menu_true.
                    menu_come = true;
                    menu_true.GetComponent<Renderer>().material = faliang;
                }
                //增大减小按钮
                
                if (hit.collider.name == "addz")
                {
                    // The collider is named addz, but the object rescaled is ZoomToggleObject.
                    ZoomToggleEnabled = true;
                    ZoomToggleObject.transform.localScale = new Vector3(0.06f, 0.06f, 0.002f);
                }


                if (hit.collider.name == "增大减小按钮")
                {
                  
                    // The Z scale of 0.0002 is ten times thinner than the 0.002 used for most
                    // other flat buttons.
                    KnobToggleEnabled = true;
                    bigsmall.transform.localScale = new Vector3(0.1f, 0.1f, 0.0002f);
                 
                }
                //换挡
                if (hit.collider.name == "huane")
                {
                    // Only the material is changed for huane; no scale is set.
                    ModeToggleEnabled = true;
                    huane.GetComponent<Renderer>().material = faliang;
                }
            
                //倒计时菜单
                if (hit.collider.name == "cd-实验1")
                {
                    // The countdown-menu entries below each set a tsy flag and highlight a
                    // SyOption object.
                    tsy1 = true;
                    SyOption1.GetComponent<Renderer>().material = faliang;
                }
                if (hit.collider.name == "cd-实验2")
                {
                    tsy2 = true;
                    SyOption2.GetComponent<Renderer>().material = faliang;
                }
                if (hit.collider.name == "cd-实验3")
                {
                    // The name ending in 3 sets tsy4 and SyOption4. The 新手任务 entry below sets tsy3
                    // and SyOption3, so the digits do not line up with the collider names.
                    tsy4 = true;
                    SyOption4.GetComponent<Renderer>().material = faliang;
                }
                if (hit.collider.name == "cd-新手任务")
                {
                    // cd_type is assigned before cd_time runs, so that call sees the value 1. No
                    // other branch in this method writes cd_type.
                    cd_type = 1;
                    tsy3 = true;
                    SyOption3.GetComponent<Renderer>().material = faliang;
                    // From here on, most branches end with cd_time, called after their flag and
                    // highlight are set.
                    cd_time();
                }
                
                if (hit.collider.name == "cd-退出")
                {
                    // Gazing at cd-退出 raises tsytuichu, highlights sytuichu and calls cd_time.
                    tsytuichu = true;
                    sytuichu.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }


                ///示波器

                if (hit.collider.name == "hanbestplace")
                {
                   
                    // The two placement targets below, hanbestplace and shiboqibestplace, both
                    // highlight and call cd_time.
                    thanbestplace = true;
                    hanbestplace.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "shiboqibestplace")
                {
                    // Writes 111 to the console on every call that hits this collider, not just
                    // once per gaze.
                    Debug.Log("111");
                    tshiboqibestplace = true;
                    shiboqibestplace.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "xa")
                {
                    // The x, y and z arrow pairs split across naming styles: x and z set
                    // LeftKeyHeld, RightKeyHeld, ForwardKeyHeld and BackKeyHeld, while y sets tya
                    // and tyd.
                    LeftKeyHeld = true;
                    LeftArrow.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "ya")
                {
                    // The y-axis pair highlights objects that share their collider names, ya and
                    // yd.
                    tya = true;
                    ya.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "za")
                {
                    ForwardKeyHeld = true;
                    ForwardArrow.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "xd")
                {
                    RightKeyHeld = true;
                    RightArrow.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "yd")
                {
                    tyd = true;
                    yd.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "zd")
                {
                    BackKeyHeld = true;
                    BackArrow.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "shi-power")
                {

                    // The shi- branches below all highlight their target, and most also set a
                    // fixed scale and call cd_time.
                    tskaiguan = true;
                    skaiguan.GetComponent<Renderer>().material = faliang;
                    skaiguan.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    cd_time();
                }
                if (hit.collider.name == "shi-menu off")
                {

                    // shi-menu off sets no cd_time call, unlike the shi- branches around it.
                    tsmenu = true;
                    smenu.GetComponent<Renderer>().material = faliang;
                    smenu.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                }
                if (hit.collider.name == "shi-xynew")
                {
                    tsxy = true;
                    sxy.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "shi-vscal1")
                {
                 
                    // The two vertical-scale controls use the same scale of (0.8, 0.8, 0.6) but
                    // separate flags and objects, tsvscale and tsvscale1.
                    tsvscale = true;
                    svscale.GetComponent<Renderer>().material = faliang;
                    svscale.transform.localScale = new Vector3(0.8f, 0.8f, 0.6f);
                    cd_time();
                }
                if (hit.collider.name == "shi-vscal2")
                {
                   
                    tsvscale1 = true;
                    svscale1.GetComponent<Renderer>().material = faliang;
                    svscale1.transform.localScale = new Vector3(0.8f, 0.8f, 0.6f);
                    cd_time();
                }
                if (hit.collider.name == "shi-vpos1")
                {
                  
                    // The two vertical-position controls mirror each other with supdown and
                    // supdown1 at (0.5, 0.5, 0.6).
                    tsupdown = true;
                    supdown.GetComponent<Renderer>().material = faliang;
                    supdown.transform.localScale = new Vector3(0.5f, 0.5f, 0.6f);
                    cd_time();
                }
                if (hit.collider.name == "shi-vpos2")
                {
                  
                    tsupdown1 = true;
                    supdown1.GetComponent<Renderer>().material = faliang;
                    supdown1.transform.localScale = new Vector3(0.5f, 0.5f, 0.6f);
                    cd_time();
                }
                if (hit.collider.name == "shi-tpos")
                {
               
                    tsleftright = true;
                    sleftright.GetComponent<Renderer>().material = faliang;
                    sleftright.transform.localScale = new Vector3(0.5f, 0.5f, 0.6f);
                    cd_time();
                }
                if (hit.collider.name == "shi-tscal")
                {

                    tstscale = true;
                    stscale.GetComponent<Renderer>().material = faliang;
                    stscale.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    cd_time();
                }
                if (hit.collider.name == "shi-autoset-new")
                {
                  
                    // The autoset control is the only shi- button scaled unevenly in X and Y, at
                    // 0.7 and 0.36.
                    tsautoset = true;
                    sautoset.GetComponent<Renderer>().material = faliang;
                    sautoset.transform.localScale = new Vector3(0.7f, 0.36f, 0.6f);
                    cd_time();
                }
                if (hit.collider.name == "shi-td1")
                {
                   
                    // The two channel buttons, td1 and td2, share the (0.5, 0.3, 0.4) scale.
                    tsshuchu1 = true;
                    sshuchu1.GetComponent<Renderer>().material = faliang;
                    sshuchu1.transform.localScale = new Vector3(0.5f, 0.3f, 0.4f);
                    cd_time();
                }
                if (hit.collider.name == "shi-td2")
                {
                 
                    tsshuchu2 = true;
                    sshuchu2.GetComponent<Renderer>().material = faliang;
                    sshuchu2.transform.localScale = new Vector3(0.5f, 0.3f, 0.4f);
                    cd_time();
                }
                if(hit.collider.name=="shi-Acquire")
                {
                    // shi-Acquire is scaled to 2 on every axis and calls cd_time like the shi-
                    // controls above.
                    tsacquire=true;
                    sacquire.GetComponent<Renderer>().material = faliang;
                    sacquire.transform.localScale = new Vector3(2f, 2f, 2f);
                    cd_time();
                }
                if(hit.collider.name== "han-开关")
                {
                  
                    // The han- buttons below share the 1.4 uniform scale, except han-开关, which
                    // uses 2.3.
                    thkaiguan = true;
                    hkaiguan.GetComponent<Renderer>().material = faliang;
                    hkaiguan.transform.localScale = new Vector3(2.3f, 2.3f, 2.3f);
                    cd_time();
                }if (hit.collider.name == "han-频率")
                {
                  
                    thpinlv = true;
                    hpinlv.GetComponent<Renderer>().material = faliang;
                    hpinlv.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-相位")
                {
                  
                    thxiangwei = true;
                    hxiangwei.GetComponent<Renderer>().material = faliang;
                    hxiangwei.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-峰峰值")
                {
                    
                    thvpp = true;
                    hvpp.GetComponent<Renderer>().material = faliang;
                    hvpp.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-偏置")
                {
                   
                    thoffest = true;
                    hoffest.GetComponent<Renderer>().material = faliang;
                    hoffest.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-取消")
                {
                   
                    thquxiao = true;
                    hquxiao.GetComponent<Renderer>().material = faliang;
                    hquxiao.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-point")
                {
                  
                    thpoint = true;
                    hpoint.GetComponent<Renderer>().material = faliang;
                    hpoint.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-0")
                {
                   
                    // The ten digit keys han-0 to han-9 follow one pattern: set KeyNSelected,
                    // highlight KeyN at scale 1.4 and call cd_time.
                    Key0Selected = true;
                    Key0.GetComponent<Renderer>().material = faliang;
                    Key0.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-1")
                {
                    
                    Key1Selected = true;
                    Key1.GetComponent<Renderer>().material = faliang;
                    Key1.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-2")
                {
                   
                    Key2Selected = true;
                    Key2.GetComponent<Renderer>().material = faliang;
                    Key2.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-3")
                {
                  
                    Key3Selected = true;
                    Key3.GetComponent<Renderer>().material = faliang;
                    Key3.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-4")
                {
                   
                    Key4Selected = true;
                    Key4.GetComponent<Renderer>().material = faliang;
                    Key4.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    
                    cd_time();
                }
                if (hit.collider.name == "han-5")
                {
                  
                    Key5Selected = true;
                    Key5.GetComponent<Renderer>().material = faliang;
                    Key5.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-6")
                {
                   
                    Key6Selected = true;
                    Key6.GetComponent<Renderer>().material = faliang;
                    Key6.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-7")
                {
                  
                    Key7Selected = true;
                    Key7.GetComponent<Renderer>().material = faliang;
                    Key7.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-8")
                {
                   
                    Key8Selected = true;
                    Key8.GetComponent<Renderer>().material = faliang;
                    Key8.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-9")
                {
                 
                    Key9Selected = true;
                    Key9.GetComponent<Renderer>().material = faliang;
                    Key9.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "han-neg")
                {
                   
                    // han-neg highlights and scales like the other han- keys but does not call
                    // cd_time.
                    thneg = true;
                    hneg.GetComponent<Renderer>().material = faliang;
                    hneg.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                }
                if (hit.collider.name == "正弦")
                {
                
                    // 正弦, 方波 and 三角波 call cd_time after highlighting.
                    thsine = true;
                    hsine.GetComponent<Renderer>().material = faliang;
                    hsine.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "方波")
                {
                 
                    thsquare = true;
                    hsquare.GetComponent<Renderer>().material = faliang;
                    hsquare.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "三角波")
                {
                   
                    thramp = true;
                    hramp.GetComponent<Renderer>().material = faliang;
                    hramp.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }
                if (hit.collider.name == "脉冲波")
                {
                 
                    // 脉冲波 is the one waveform button in this group that does not call cd_time.
                    thpluse = true;
                    hpluse.GetComponent<Renderer>().material = faliang;
                    hpluse.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                }
                if (hit.collider.name == "han-onoff")
                {

                    // han-onoff sets thonoff, highlights honoff at scale 1.4 and calls cd_time.
                    thonoff = true;
                    honoff.GetComponent<Renderer>().material = faliang;
                    honoff.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                    cd_time();
                }

                //r表按钮
                if (hit.collider.name == "r-退出")
                {
                    // The r- buttons below only swap the material and call cd_time; none of them
                    // changes a scale.
                    ResistanceExitPressed = true;
                    jrtuichu.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-取消")
                {
                    ResistanceCancelPressed = true;
                    jrquxiao.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-确认")
                {
                    // The confirm and point buttons use short t-prefixed flags, tjrqueren and
                    // tjrpoint, while the other r- buttons use the longer Resistance names.
                    tjrqueren = true;
                    jrqueren.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-千欧")
                {
                    ResistanceKiloOhmPressed = true;
                    jrko.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-欧姆")
                {
                    ResistanceOhmPressed = true;
                    jro.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-0")
                {
                    // Digit keys r-0 to r-9 set ResistanceDigitNPressed and highlight InputKeyN.
                    ResistanceDigit0Pressed = true;
                    InputKey0.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-1")
                {
                    ResistanceDigit1Pressed = true;
                    InputKey1.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-2")
                {
                    ResistanceDigit2Pressed = true;
                    InputKey2.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-3")
                {
                   
                    ResistanceDigit3Pressed = true;
                    InputKey3.GetComponent<Renderer>().material = faliang;
                    // Only r-3 and r-5 clear testtime, and they do so before cd_time runs, so that
                    // call sees it as false.
                    testtime = false;
                    cd_time();
                }
                if (hit.collider.name == "r-4")
                {
                    ResistanceDigit4Pressed = true;
                    InputKey4.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-5")
                {
                    ResistanceDigit5Pressed = true;
                    InputKey5.GetComponent<Renderer>().material = faliang;
                    // Same order as r-3: testtime is cleared, then cd_time is called.
                    testtime = false;
                    cd_time();
                }
                if (hit.collider.name == "r-6")
                {
                    ResistanceDigit6Pressed = true;
                    InputKey6.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-7")
                {
                    ResistanceDigit7Pressed = true;
                    InputKey7.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-8")
                {
                    ResistanceDigit8Pressed = true;
                    InputKey8.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-9")
                {
                    ResistanceDigit9Pressed = true;
                    InputKey9.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "r-point")
                {
                 
                    tjrpoint = true;
                    jrpoint.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
          


                //c表按钮
                if (hit.collider.name == "c-退出")
                {
                    // The c- buttons mirror the r- block, with unit keys 微法 and 纳法 in place of 千欧
                    // and 欧姆.
                    tjctuichu = true;
                    jctuichu.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-取消")
                {
                    CapacitanceCancelPressed = true;
                    jcquxiao.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-确认")
                {
                    tjcqueren = true;
                    jcqueren.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-微法")
                {
                 
                    // Gazing at c-微法 raises CapacitanceMicroFaradPressed, highlights jcuf and
                    // calls cd_time.
                    CapacitanceMicroFaradPressed = true;
                    jcuf.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-纳法")
                {
    
                    CapacitanceNanoFaradPressed = true;
                    jcnf.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-0")
                {
                  
                    // Digit keys c-0 to c-9 set CapacitanceDigitNPressed and highlight CapKeyN.
                    // None of them touches testtime.
                    CapacitanceDigit0Pressed = true;
                    CapKey0.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-1")
                {
                  
                    CapacitanceDigit1Pressed = true;
                    CapKey1.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-2")
                {
                  
                    CapacitanceDigit2Pressed = true;
                    CapKey2.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-3")
                {
                   
                    CapacitanceDigit3Pressed = true;
                    CapKey3.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-4")
                {
               
                    CapacitanceDigit4Pressed = true;
                    CapKey4.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-5")
                {
                   
                    CapacitanceDigit5Pressed = true;
                    CapKey5.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-6")
                {
                 
                    CapacitanceDigit6Pressed = true;
                    CapKey6.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-7")
                {
                   
                    CapacitanceDigit7Pressed = true;
                    CapKey7.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-8")
                {
                  
                    CapacitanceDigit8Pressed = true;
                    CapKey8.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-9")
                {
                   
                    CapacitanceDigit9Pressed = true;
                    CapKey9.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "c-point")
                {
               
                    CapacitancePointPressed = true;
                    jcpoint.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }


                //示波器选样1
                if (hit.collider.name == "电阻re1")
                {
                    // Both 电阻 colliders, re1 and re2, raise the same ResistorModeSelected flag but
                    // highlight different objects, dianzu and dianzu1.
                    ResistorModeSelected = true;
                    dianzu.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "电容re1")
                {
                    tdianrong = true;
                    dianrong.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if (hit.collider.name == "电阻re2")
                {
                    // The shared flag means code reading ResistorModeSelected cannot tell which of
                    // the two was gazed at.
                    ResistorModeSelected = true;
                    dianzu1.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
                if ((hit.collider.name == "电容re2"))
                {
                    // Likewise, both 电容 colliders set tdianrong and differ only in which object is
                    // highlighted, dianrong or dianrong1.
                    tdianrong = true;
                    dianrong1.GetComponent<Renderer>().material = faliang;
                    cd_time();
                }
               
            }
            else
            {
                // On a miss, touchthing is cleared and the marker is parked at the ray's far end.
                // thingname is left unchanged, so the old name is still stored when testraycastout
                // runs.
                touchthing = false;
                yuan.transform.localPosition = targetPos;

            // Drawn in white for a miss, as opposed to the red line used on a hit.
            Debug.DrawLine(originPos, hit.point, Color.white);
                //鼠标和物体离开之后的操作
                testraycastout();
            }
        }
    }
