/*
 * Static login state shared between scripts, a server base read once from the environment, and a
 * network check giving 1 when reachable, 0 otherwise.
 */
using UnityEngine;
//用户信息，登录后由心跳功能使用
public class usermessage
{
    //登录返回的用户编号
    public static int usrid;
    public static string usrmac;
    //服务器地址，可由环境变量LAB_SERVER指定
    public static string server = System.Environment.GetEnvironmentVariable("LAB_SERVER") ?? "http://203.0.113.10";
    //网络可用返回1，不可用返回0
    public static int net_condition()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return 0;
        }
        return 1;
    }
}
