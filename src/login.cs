/*
 * Logs a user in: send_userName copies the two input fields into a form and starts Post_userName.
 * That coroutine posts the form to the server and maps the JSON reply onto user; on status 1 it
 * stores the returned id in usermessage.usrid and loads scene 1. Any other status shows the same
 * hint text, and transport errors are only logged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using LitJson;

/// <summary>
/// Field names must match the reply's JSON keys, since JsonMapper fills public fields by name;
/// customCode is nullable, so a JSON null can be stored.
/// </summary>
public class user
{
    public string userName;
    public string password;
    public int statusCode;
    public int? customCode;
    public string msg;
    public Obj obj = new Obj();
}
public class Obj
{
    public int userId;
    public string userRealName;
}
public class login : MonoBehaviour
{
    public InputField Login_UsernameField;
    public InputField Login_PasswordField;
    public Text error_text;
    user usr = new user();
    void Start()
    {
        // Disables screen dimming for the app from here on.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    public IEnumerator Post_userName(WWWForm form)
    {
        UnityWebRequest webRequest = UnityWebRequest.Post(usermessage.server + "/vrlab/api/user.do?userLoginCheck", form);
        yield return webRequest.SendWebRequest();
        if (webRequest.isHttpError || webRequest.isNetworkError)
        {
            Debug.Log(webRequest.error);
        }
        else
        {
            Debug.Log(webRequest.downloadHandler.text);
            string jsonText = webRequest.downloadHandler.text;
            usr = JsonMapper.ToObject<user>(jsonText);
            // Codes -1001, -3 and the default case all set the same message; only 1 succeeds.
            switch (usr.statusCode)
            {
                case -1001:
                    error_text.text = "用户名为学号，密码为姓名的英文全拼";
                    break;
                case -3:
                    error_text.text = "用户名为学号，密码为姓名的英文全拼";
                    break;
                case 1:
                    WWWForm userId = new WWWForm();
                    userId.AddField("userId", usr.obj.userId);
                    usermessage.usrid = usr.obj.userId;
                    usr.password = MakeSHA1(Login_PasswordField.text);
                    SceneManager.LoadScene(1);
                    break;
                default:
                    error_text.text = "用户名为学号，密码为姓名的英文全拼";
                    break;
            }
        }
        webRequest.Dispose();
    }
    public void send_userName()
    {
        WWWForm userdata = new WWWForm();
        usr.userName = Login_UsernameField.text;
        usr.password = Login_PasswordField.text;
        userdata.AddField("userName", usr.userName);
        userdata.AddField("password", usr.password);
        StartCoroutine(Post_userName(userdata));
    }
    /// <summary>
    /// Returns the SHA-1 digest as lowercase hex, two digits per byte, so always 40 characters; for
    /// example, the byte 10 becomes "0a".
    /// </summary>
    public string MakeSHA1(string originalText)
    {
        SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();  
        byte[] bytes_in = System.Text.Encoding.UTF8.GetBytes(originalText);
        byte[] bytes_out = sha1.ComputeHash(bytes_in);
        sha1.Dispose();
        string result="";
        foreach (byte b in bytes_out)
        {
            result += string.Format("{0,0:x2}", b);
        }
        return result;
    }
}
