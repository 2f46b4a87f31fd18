using UnityEngine;
public class control : MonoBehaviour
{
    /// <summary>
    /// These are static, so values survive scene loads and are shared by every script that reads
    /// them.
    /// </summary>
    public static int process = 0;
    //使用控制流程
    //为0表示不在进行实验
    //当大于等于1表示在进行某一过程
    //1表示放置过程
    //2表示连线过程
    public static int process1 = 0;
    //帮助页面
    //为1表示进行频率调整
    //为2表示波形选择调整
    //为3表示功率调整
    public static int type = 1;
    public static int type_interact = 1;
    public static int process2 = 1;
    //unity脚本选择
    public static bool customstart = false;
    //语音指向脚本
    public static bool nextpass = false;
    //语音控制均为测试代码，仅供参考
    //语音控制均为全局变量
    public static bool voice_moving = false;
    public static bool tvoice_stop = false;
}
