/*
 * Restores objects to their idle look when the gaze ray leaves them, and switches the display
 * channel mode or resets the third experiment's apparatus. testraycastout reads the shared
 * thingname field and, for each name that matches, clears that object's boolean flag and puts back
 * its rest material, its rest local scale, or both. A few of its branches fire on channel or
 * waveform state instead of on the name. cd1 and cd2 set cd_type, turn channels on and raise
 * redraw flags, while cd3 sets cd_type to 3 and rewinds the wiring, DC source, lamps and
 * resistance-box dials to their starting state.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CircuitLabController : MonoBehaviour
{ 
    /// <summary>
    /// Each test is a separate if, not an else-if, so one call can run several branches: the
    /// tl_active, tl1_active and hboxing clauses further down act on their own state, whatever
    /// thingname holds. Name matches are exact, ordinal and case-sensitive, so a thingname that
    /// differs in case or spacing from a listed literal resets nothing. If thingname matches no
    /// literal, only those state-driven branches can change anything.
    /// </summary>
    void testraycastout(){
        if(thingname=="returnselect"){
            t_returnselect = false;
            // returnselect and taskback share the same rest scale of 12.5 x 6.9 x 0.002, so a
            // change to one of these sizes usually has to be copied to the other.
            returnselect.transform.localScale = new Vector3(12.5f,6.9f,0.002f);
        }
        if(thingname=="taskback"){
            t_taskback=false;
            taskback.transform.localScale = new Vector3(12.5f,6.9f,0.002f);
        }
        if(thingname=="currenttask"){
            t_currenttask=false;
            currenttask.GetComponent<Renderer>().material = blueblue;
        }
        // This is the only name test against a live object name rather than a literal. It follows
        // whatever striggerpos is called at the moment of the call.
        if(thingname==striggerpos.name){
            tstriggerpos = false;
            striggerpos.GetComponent<Renderer>().material = smanjian;
            striggerpos.transform.localScale = new Vector3(0.5801955f,0.5801957f,0.4675204f);
        }
        if(thingname=="移动键"){
            tmove = false;
            movebutton.transform.localScale = new Vector3(0.06f,0.06f,0.02f);
        }
        // The six resistance-box dials share one rest scale of 0.26 x 0.28 x 0.12. Each branch
        // clears only its own Selected flag and rescales only its own dial.
        if(thingname=="Cylinder021 1"){
            Dial10kSelected = false;
            Dial10k.transform.localScale = new Vector3(0.26f,0.28f,0.12f);
        }
        if(thingname=="Cylinder011 1"){
            Dial1kSelected = false;
            Dial1k.transform.localScale = new Vector3(0.26f,0.28f,0.12f);
        }
        if(thingname=="Cylinder001"){
            Dial100Selected = false;
            Dial100.transform.localScale = new Vector3(0.26f,0.28f,0.12f);
        }
        if(thingname=="Cylinder031 1"){
            Dial10Selected = false;
            Dial10.transform.localScale = new Vector3(0.26f,0.28f,0.12f);
        }
        if(thingname=="Cylinder041"){
            Dial1Selected = false;
            Dial1.transform.localScale = new Vector3(0.26f,0.28f,0.12f);
        }
        if(thingname=="Cylinder051"){
            Dial01Selected = false;
            Dial01.transform.localScale = new Vector3(0.26f,0.28f,0.12f);
        }
        // VA_shift and bigsmall share the 0.06 x 0.06 x 0.002 rest scale, while movebutton keeps a
        // thicker 0.02 depth.
        if(thingname=="粗调细调"){
            tshift = false;
            VA_shift.transform.localScale = new Vector3(0.06f,0.06f,0.002f);
        }
        // The DC source buttons return to the smanjian material. ykaiguan goes back to unit scale,
        // and youtput keeps a 1.4 depth on Z.
        if(thingname=="直流源-power"){
            tykaiguan=false;
            ykaiguan.GetComponent<Renderer>().material=smanjian;
            ykaiguan.transform.localScale = new Vector3(1,1f,1f);
        }
        if(thingname=="直流源-output"){
            tyoutput=false;
            youtput.GetComponent<Renderer>().material=smanjian;
            youtput.transform.localScale=new Vector3(1f,1f,1.4f);
        }
        // V1, A1, V2 and A2 share the 0.35 x 0.35 x 1 rest scale and the smanjian material.
        if(thingname=="V1"){
            tyv1adjust=false;
            yv1adjust.GetComponent<Renderer>().material=smanjian;
            yv1adjust.transform.localScale = new Vector3(0.35f,0.35f,1f);
        }
        if(thingname=="A1"){
            tyA1adjust=false;
            yA1adjust.GetComponent<Renderer>().material=smanjian;
            yA1adjust.transform.localScale = new Vector3(0.35f,0.35f,1f);
        }
        if(thingname=="V2"){
            tyv2adjust=false;
            yv2adjust.GetComponent<Renderer>().material=smanjian;
            yv2adjust.transform.localScale = new Vector3(0.35f,0.35f,1f);
        }
        if(thingname=="A2"){
            tyA2adjust=false;
            yA2adjust.GetComponent<Renderer>().material=smanjian;
            yA2adjust.transform.localScale = new Vector3(0.35f,0.35f,1f);
        }
        // Unlike most branches, this one restores the scale before clearing the flag. The order
        // does not matter inside this method, because nothing between the two lines reads
        // KnobToggleEnabled.
        if(thingname=="增大减小按钮"){
            bigsmall.transform.localScale = new Vector3(0.06f,0.06f,0.002f);
            KnobToggleEnabled=false;
        }
        if(thingname=="实验三类型转换"){
            buttone.GetComponent<Renderer>().material = typethreechuange;
            tbuttone=false;
        }
        if(thingname=="music"){
            music.transform.localScale = new Vector3(0.025f,0.001f,0.025f);
            playmusic = false;
        }
        // The six level buttons custom1 to custom6 all return to a flat 1 x 1 x 0.01 scale, each
        // paired with its own cust flag of the same number.
        if(thingname=="关卡1"){
            custom1.transform.localScale = new Vector3(1f,1f,0.01f);
            cust1 = false;
        }
        if(thingname=="关卡2"){
            custom2.transform.localScale = new Vector3(1f,1f,0.01f);
            cust2 = false;
        }
        if(thingname=="关卡3"){
            custom3.transform.localScale = new Vector3(1f,1f,0.01f);
            cust3 = false;
        }
        if(thingname=="关卡4"){
            custom4.transform.localScale = new Vector3(1f,1f,0.01f);
            cust4 = false;
        }
        if(thingname=="关卡5"){
            custom5.transform.localScale = new Vector3(1f,1f,0.01f);
            cust5 = false;
        }
        if(thingname=="关卡6"){
            custom6.transform.localScale = new Vector3(1f,1f,0.01f);
            cust6 = false;
        }
        // The return-to-menu button and the menu options below go back to the shared yellow
        // material rather than to a scale.
        if(thingname=="返回主菜单"){
            returnmenu.GetComponent<Renderer>().material = yellow;
            return_menu=false;
        }
        if(thingname=="通关标识"){
            xiayiguan=false;
            customsmark.GetComponent<Renderer>().material = tongguan;
        }
        if(thingname=="菜单键"){
            menu_come=false;
            menu_true.GetComponent<Renderer>().material = caidan;
        }
        if(thingname=="addz"){
            ZoomToggleEnabled=false;
            ZoomToggleObject.transform.localScale=new Vector3(0.04f,0.04f,0.001f);
        }
        if(thingname=="huane"){
            ModeToggleEnabled=false;
            huane.GetComponent<Renderer>().material = weijifen;
        }
        // Flag and object numbers do not follow the label numbers. "cd-实验3" pairs with tsy4 and
        // SyOption4, and "cd-新手任务" pairs with tsy3 and SyOption3, so keep each flag with its
        // object when editing.
        if(thingname=="cd-实验1"){
            tsy1 = false;
            SyOption1.GetComponent<Renderer>().material = yellow;
        }
        if(thingname=="cd-实验2"){
            tsy2 = false;
            SyOption2.GetComponent<Renderer>().material = yellow;
        }
        if(thingname=="cd-实验3"){
            tsy4 = false;
            SyOption4.GetComponent<Renderer>().material = yellow;
        }
        if(thingname=="cd-新手任务"){
            tsy3 = false;
            SyOption3.GetComponent<Renderer>().material = yellow;
        }
        if(thingname=="cd-退出"){
            tsytuichu = false;
            sytuichu.GetComponent<Renderer>().material = yellow;
        }
        if(thingname=="shiboqibestplace"){
            tshiboqibestplace = false;
            shiboqibestplace.GetComponent<Renderer>().material = shiboqi;
        }
        if(thingname=="hanbestplace"){
            thanbestplace = false;
            hanbestplace.GetComponent<Renderer>().material = fashengqi;
        }
        // For the six arrow buttons, xa, za, xd and zd clear the LeftKeyHeld, ForwardKeyHeld,
        // RightKeyHeld and BackKeyHeld flags. ya and yd clear tya and tyd. Each button gets back
        // its own arrow material, not a shared one.
        if(thingname=="xa"){
            LeftKeyHeld = false;
            LeftArrow.GetComponent<Renderer>().material = left;
        }
        if(thingname=="ya"){
            tya = false;
            ya.GetComponent<Renderer>().material = upper;
        }
        if(thingname=="za"){
            ForwardKeyHeld = false;
            ForwardArrow.GetComponent<Renderer>().material = behind;
        }
        if(thingname=="xd"){
            RightKeyHeld = false;
            RightArrow.GetComponent<Renderer>().material = right;
        }
        if(thingname=="yd"){
            tyd = false;
            yd.GetComponent<Renderer>().material = under;
        }
        if(thingname=="zd"){
            BackKeyHeld = false;
            BackArrow.GetComponent<Renderer>().material = forward;
        }
        // Every oscilloscope panel button has its own rest scale taken from its model. Copying a
        // scale from one branch to another would resize that button.
        if(thingname=="shi-power"){
            tskaiguan = false;
            skaiguan.GetComponent<Renderer>().material = smanjian;
            skaiguan.transform.localScale = new Vector3(0.322f,0.2256f,0.42847f);
        }
        if(thingname=="shi-menu off"){
            tsmenu = false;
            smenu.GetComponent<Renderer>().material = smanjian;
            smenu.transform.localScale = new Vector3(0.2675275f,0.260598f,0.428166f);
        }
        if(thingname=="shi-xynew"){
            tsxy = false;
            sxy.GetComponent<Renderer>().material = smanjian;
            sxy.transform.localScale = new Vector3(0.183772f,0.5168589f,0.3764196f);
        }
        if(thingname=="shi-vscal1"){
            tsvscale = false;
            svscale.GetComponent<Renderer>().material = smanjian;
            svscale.transform.localScale = new Vector3(0.5610558f,0.5610558f,0.4675f);
        }
        if(thingname=="shi-vscal2"){
            tsvscale1 = false;
            svscale1.GetComponent<Renderer>().material = smanjian;
            svscale1.transform.localScale = new Vector3(0.5610558f,0.5610558f,0.4675f);
        }
        if(thingname=="shi-vpos1"){
            tsupdown = false;
            supdown.GetComponent<Renderer>().material = smanjian;
            supdown.transform.localScale = new Vector3(0.3116477f,0.3116477f,0.4675f);
        }
        if(thingname=="shi-vpos2"){
            tsupdown1 = false;
            supdown1.GetComponent<Renderer>().material = smanjian;
            supdown1.transform.localScale = new Vector3(0.3116477f,0.3116477f,0.4675f);
        }
        if(thingname=="shi-tpos"){
            tsleftright = false;
            sleftright.GetComponent<Renderer>().material = smanjian;
            sleftright.transform.localScale = new Vector3(0.3644147f,0.3644147f,0.4675f);
        }
        if(thingname=="shi-tscal"){
            tstscale = false;
            stscale.GetComponent<Renderer>().material = smanjian;
            stscale.transform.localScale = new Vector3(0.5751578f,0.5751578f,0.4675204f);
        }
        // The autoset button goes back to the anjian material, while the other panel buttons use
        // smanjian.
        if(thingname=="shi-autoset-new"){
            tsautoset = false;
            sautoset.GetComponent<Renderer>().material = anjian;
            sautoset.transform.localScale = new Vector3(0.4718957f,0.1857824f,0.4786279f);
        }
        // This branch also runs on every call while tl_active is false. That keeps sshuchu1 in its
        // idle material at unit scale until cd1 or cd2 sets tl_active true; after that it is reset
        // only when thingname is "shi-td1".
        if(thingname=="shi-td1"||tl_active==false){
            tsshuchu1 = false;
            sshuchu1.GetComponent<Renderer>().material = smshuchu1;
            sshuchu1.transform.localScale = new Vector3(1f,1f,1f);
        }
        // This branch works the same way for the second channel, keyed on tl1_active. Of the
        // methods here, only cd2 sets that flag true, so after cd1 alone sshuchu2 stays forced to
        // idle.
        if(thingname=="shi-td2"||tl1_active==false){
            tsshuchu2 = false;
            sshuchu2.GetComponent<Renderer>().material = smshuchu2;
            sshuchu2.transform.localScale = new Vector3(0.29115865f,0.16f,0.47865f);
        }
        // The Acquire button keeps a deeper Z rest scale (1.393509) than its X and Y.
        if(thingname=="shi-Acquire"){
            tsacquire = false;
            sacquire.GetComponent<Renderer>().material = smanjian;
            sacquire.transform.localScale = new Vector3(0.8931266f,0.8931265f,1.393509f);
        }
        // The generator buttons go back to hmkaiguan or hmboxing. The numeric keypad buttons that
        // follow all share anjian and one rest scale of 0.7797677 x 0.7200112 x 0.9502851.
        if(thingname=="han-开关"){
            thkaiguan = false;
            hkaiguan.GetComponent<Renderer>().material=hmkaiguan;
            hkaiguan.transform.localScale = new Vector3(1.188085f,0.8516774f,0.9502851f);
        }
        if(thingname=="han-频率"){
            thpinlv = false;
            hpinlv.GetComponent<Renderer>().material=hmboxing;
            hpinlv.transform.localScale = new Vector3(0.9278341f,0.9502851f,0.9278341f);
        }
        if(thingname=="han-相位"){
            thxiangwei = false;
            hxiangwei.GetComponent<Renderer>().material=hmboxing;
            hxiangwei.transform.localScale = new Vector3(0.9278341f,0.9502851f,0.9278341f);
        }
        if(thingname=="han-峰峰值"){
            thvpp = false;
            hvpp.GetComponent<Renderer>().material=hmboxing;
            hvpp.transform.localScale = new Vector3(0.9278341f,0.9502851f,0.9278341f);
        }
        if(thingname=="han-偏置"){
            thoffest = false;
            hoffest.GetComponent<Renderer>().material=hmboxing;
            hoffest.transform.localScale = new Vector3(0.9278341f,0.9502851f,0.9278341f);
        }
        if(thingname=="han-取消"){
            thquxiao = false;
            hquxiao.GetComponent<Renderer>().material=hmboxing;
            hquxiao.transform.localScale = new Vector3(0.9278341f,0.9502851f,0.9278341f);
        }
        if(thingname=="han-point"){
            thpoint = false;
            hpoint.GetComponent<Renderer>().material=anjian;
            hpoint.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        // Key0 to Key9 each clear their matching KeyNSelected flag. Editing the digit keys means
        // keeping the digit in the name, the flag and the object in step.
        if(thingname=="han-0"){
            Key0Selected = false;
            Key0.GetComponent<Renderer>().material=anjian;
            Key0.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-1"){
            Key1Selected = false;
            Key1.GetComponent<Renderer>().material=anjian;
            Key1.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-2"){
            Key2Selected = false;
            Key2.GetComponent<Renderer>().material=anjian;
            Key2.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-3"){
            Key3Selected = false;
            Key3.GetComponent<Renderer>().material=anjian;
            Key3.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-4"){
            Key4Selected = false;
            Key4.GetComponent<Renderer>().material=anjian;
            Key4.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-5"){
            Key5Selected = false;
            Key5.GetComponent<Renderer>().material=anjian;
            Key5.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-6"){
            Key6Selected = false;
            Key6.GetComponent<Renderer>().material=anjian;
            Key6.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-7"){
            Key7Selected = false;
            Key7.GetComponent<Renderer>().material=anjian;
            Key7.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-8"){
            Key8Selected = false;
            Key8.GetComponent<Renderer>().material=anjian;
            Key8.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-9"){
            Key9Selected = false;
            Key9.GetComponent<Renderer>().material=anjian;
            Key9.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        if(thingname=="han-neg"){
            thneg = false;
            hneg.GetComponent<Renderer>().material=anjian;
            hneg.transform.localScale = new Vector3(0.7797677f,0.7200112f,0.9502851f);
        }
        // hboxing picks the active waveform: 1 is hsine, 2 hsquare, 3 hramp, 4 hpluse. Each of
        // these four buttons is reset when thingname names it, or whenever hboxing is not its
        // number. For example, with hboxing = 2 every call resets hsine, hramp and hpluse, and
        // resets hsquare only when thingname is "方波". If hboxing is outside 1 to 4, all four are
        // reset.
        if(thingname=="正弦"||hboxing!=1){
            thsine = false;
            hsine.GetComponent<Renderer>().material=hmboxing;
            hsine.transform.localScale = new Vector3(0.805676f,0.7439341f,0.9502851f);
        }
        if(thingname=="方波"||hboxing!=2){
            thsquare = false;
            hsquare.GetComponent<Renderer>().material=hmboxing;
            hsquare.transform.localScale = new Vector3(0.805676f,0.7439341f,0.9502851f);
        }
        if(thingname=="三角波"||hboxing!=3){
            thramp = false;
            hramp.GetComponent<Renderer>().material=hmboxing;
            hramp.transform.localScale = new Vector3(0.805676f,0.7439341f,0.9502851f);
        }
        if(thingname=="脉冲波"||hboxing!=4){
            thpluse = false;
            hpluse.GetComponent<Renderer>().material=hmboxing;
            hpluse.transform.localScale = new Vector3(0.805676f,0.7439341f,0.9502851f);
        }
        // honoff shares the hmboxing material but has a wider rest scale than the waveform
        // buttons.
        if(thingname=="han-onoff"){
            thonoff = false;
            honoff.GetComponent<Renderer>().material=hmboxing;
            honoff.transform.localScale = new Vector3(0.9922781f,0.7221166f,0.9502851f);
        }
        // The resistance keypad branches ("r-" names) only put back the anjian material and never
        // touch the scale. Digits 0 to 9 clear ResistanceDigitNPressed and restore InputKeyN.
        if(thingname=="r-退出"){
            ResistanceExitPressed = false;
            jrtuichu.GetComponent<Renderer>().material=anjian;
            
        }
        if(thingname=="r-取消"){
            ResistanceCancelPressed = false;
            jrquxiao.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-确认"){
            tjrqueren = false;
            jrqueren.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-千欧"){
            ResistanceKiloOhmPressed = false;
            jrko.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-欧姆"){
            ResistanceOhmPressed = false;
            jro.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-0"){
            ResistanceDigit0Pressed = false;
            InputKey0.GetComponent<Renderer>().material=anjian;
            
        }
        if(thingname=="r-1"){
            ResistanceDigit1Pressed = false;
            InputKey1.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-2"){
            ResistanceDigit2Pressed = false;
            InputKey2.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-3"){
            ResistanceDigit3Pressed = false;
            InputKey3.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-4"){
            ResistanceDigit4Pressed = false;
            InputKey4.GetComponent<Renderer>().material=anjian;
            
        }
        if(thingname=="r-5"){
            ResistanceDigit5Pressed = false;
            InputKey5.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-6"){
            ResistanceDigit6Pressed = false;
            InputKey6.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-7"){
            ResistanceDigit7Pressed = false;
            InputKey7.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-8"){
            ResistanceDigit8Pressed = false;
            InputKey8.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="r-9"){
            ResistanceDigit9Pressed = false;
            InputKey9.GetComponent<Renderer>().material=anjian;
        }

        if(thingname=="r-point"){
            tjrpoint = false;
            jrpoint.GetComponent<Renderer>().material=anjian;
        }
        // The capacitance keypad ("c-" names) mirrors the resistance keypad. Digits clear
        // CapacitanceDigitNPressed and restore CapKeyN, with material only and no scale change.
        if(thingname=="c-退出"){
            tjctuichu = false;
            jctuichu.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-取消"){
            CapacitanceCancelPressed = false;
            jcquxiao.GetComponent<Renderer>().material=anjian;
        }
        // Besides resetting the confirm button, this branch writes a message to the Unity console
        // each time it runs.
        if(thingname=="c-确认"){
            tjcqueren = false;
            jcqueren.GetComponent<Renderer>().material=anjian;
            print("没错");
        }
        if(thingname=="c-微法"){
            CapacitanceMicroFaradPressed = false;
            jcuf.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-纳法"){
            CapacitanceNanoFaradPressed = false;
            jcnf.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-0"){
            CapacitanceDigit0Pressed = false;
            CapKey0.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-1"){
            CapacitanceDigit1Pressed = false;
            CapKey1.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-2"){
            CapacitanceDigit2Pressed = false;
            CapKey2.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-3"){
            CapacitanceDigit3Pressed = false;
            CapKey3.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-4"){
            CapacitanceDigit4Pressed = false;
            CapKey4.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-5"){
            CapacitanceDigit5Pressed = false;
            CapKey5.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-6"){
            CapacitanceDigit6Pressed = false;
            CapKey6.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-7"){
            CapacitanceDigit7Pressed = false;
            CapKey7.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-8"){
            CapacitanceDigit8Pressed = false;
            CapKey8.GetComponent<Renderer>().material=anjian;
        }
        if(thingname=="c-9"){
            CapacitanceDigit9Pressed = false;
            CapKey9.GetComponent<Renderer>().material=anjian;
        }

        if(thingname=="c-point"){
            CapacitancePointPressed = false;
            jcpoint.GetComponent<Renderer>().material=anjian;
        }
        // "电阻re1" and "电阻re2" clear the same ResistorModeSelected flag but restore different
        // objects, dianzu and dianzu1. The two "电容" branches likewise share tdianrong. Leaving
        // either copy of a button clears the flag for both.
        if(thingname=="电阻re1"){
            ResistorModeSelected = false;
            dianzu.GetComponent<Renderer>().material=dianzum;
        }
        if(thingname=="电容re1"){
            tdianrong = false;
            dianrong.GetComponent<Renderer>().material=dianrongm;
        }
        if(thingname=="电阻re2"){
            ResistorModeSelected = false;
            dianzu1.GetComponent<Renderer>().material=dianzum;
        }
        if(thingname=="电容re2"){
            tdianrong = false;
            dianrong1.GetComponent<Renderer>().material=dianrongm;
        }
                               
    }
    /// <summary>
    /// pre_cd_type must be assigned before cd_type is overwritten, or it would receive the new
    /// value 1. tl1_active is left as it was, so a second channel that was already on stays on, and
    /// only channel 1 is marked for redraw.
    /// </summary>
    public void cd1(){
        pre_cd_type = cd_type;
        cd_type = 1;
        tl_active = true;
        RedrawCh1=true;
    }
    /// <summary>
    /// This turns both channels on and flags both for redraw, so both traces are rebuilt after the
    /// mode change. It also clears banji before saving the previous mode, in the same order as cd1.
    /// </summary>
    public void cd2(){
        banji = false;
        pre_cd_type = cd_type;
        cd_type = 2;
        tl1_active = true;
        tl_active = true;
        RedrawCh1=true;
        RedrawCh2=true;
    }
    /// <summary>
    /// pre_cd_type is not updated here, so after cd3 it still holds whatever the last cd1 or cd2
    /// call saved.
    /// </summary>
    public void cd3(){
        cd_type = 3;
        // GetComponent<Text>() returns null when rc1_logo has no Text component. In that case this
        // line throws and none of the resets below it run.
        rc1_logo.GetComponent<Text>().text="直测法";
        // Of the six wire objects toggled here, only test3_line2red1 is left active. yscreen is
        // hidden as well.
        test3_line1black.SetActive(false);
        test3_line1red.SetActive(false);
        test3_line2red1.SetActive(true);
        test3_line2red2.SetActive(false);
        test3_line4black.SetActive(false);
        test3_line4red.SetActive(false);
        yscreen.SetActive(false);
        // The DC source is switched off and its setpoints are put back to V1 = 9, A1 = 0.5, V2 = 8
        // and A2 = 1.5.
        DcSourceOn=false;
        V1Setpoint=9f;
        A1Setpoint = 0.5f;
        V2Setpoint=8f;
        A2Setpoint = 1.5f;
        ty_active = false;
        trigger_ytomul = true;
        // The output light and both channel lamps share the myseries material after the reset.
        ylightoutput.GetComponent<Renderer>().material = myseries;
        V1Lamp.GetComponent<Renderer>().material = myseries;
        V2Lamp.GetComponent<Renderer>().material = myseries;
        tbvon=true;
        tbAon=true;

        // The load resistance is cleared before the dials are rewound, which keeps it consistent
        // with the zeroed digits below.
        LoadResistance=0f;
      
        // The lower four dials turn back by their digits' 36° steps to their rest angle.
        Dial100.transform.Rotate(0, 0, -36 * Digit100);
        // For example, with Digit10 = 7 this turns Dial10 by -252° about its local Z axis. A digit
        // of 0 leaves the dial unchanged.
        Dial10.transform.Rotate(0, 0, -36 * Digit10);
        Dial1.transform.Rotate(0, 0, -36 * Digit1);
        Dial01.transform.Rotate(0, 0, -36 * Digit01);
        //电阻箱初始化
        Digit10k=0;
        Digit1k=0;
        Digit100=0;
        Digit10=0;
        Digit1=0;
        Digit01=0;
        // The 10k and 1k dials are set to their zero rest angle.
        Dial10k.transform.localRotation =Quaternion.Euler(0f, 0, -1.979f);
        Dial1k.transform.localRotation =Quaternion.Euler(0f, 0, -1.979f);
    }
}
