/*
 * Sends a heartbeat about every 49 seconds with the user's id and the first network adapter's
 * physical address, and freezes game time while the connection check reports 0. Update unfreezes
 * once that check reports 1, and OnGUI shows a red warning while net_state is 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;
//心跳功能
public class heart : MonoBehaviour
{
    // Start is called before the first frame update
    private bool paused=false;
    string devices;
    private int net_state = 1;
    void Start()
    {
        devices = Microphone.devices.Length > 0 ? Microphone.devices[0] : null;
        WWWForm form = new WWWForm();
        System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
        usermessage.usrmac = "" + adapters[0].GetPhysicalAddress();
        form.AddField("userId", usermessage.usrid);
        Debug.Log(adapters[0].GetPhysicalAddress());
        form.AddField("macAddress", usermessage.usrmac);
        StartCoroutine(heart_message(form));
    }
    public IEnumerator heart_message(WWWForm form)
    {
        UnityWebRequest webRequest = UnityWebRequest.Post(usermessage.server + "/vrlab/api/user.do?recordUserLog", form);
        yield return webRequest.SendWebRequest();
        if (webRequest.isHttpError || webRequest.isNetworkError)
        {
            Debug.Log(webRequest.error);
        }
        else
        {
            Debug.Log(webRequest.downloadHandler.text);
            
        }
        webRequest.Dispose();
        yield return new WaitForSeconds(49.1f);
        // The next heartbeat starts before the check below, so the loop keeps going; because
        // WaitForSeconds uses scaled time, its wait stalls while Time.timeScale is 0 and resumes
        // after Update restores it.
        StartCoroutine(heart_message(form));
        net_state = usermessage.net_condition();
        if ( net_state == 0)
        {
            Time.timeScale = 0;
            paused = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Only net_state and paused are reset here, and the warning disappears as soon as
        // net_state returns to 1.
        if(usermessage.net_condition()==1 && paused==true)
        {
            Time.timeScale = 1;
            net_state = 1;
            paused = false;
        }
    }
    void OnGUI()
    {
        if (net_state == 0)
        {
            GUIStyle style = new GUIStyle();
            style.fontSize = 50;
            style.normal.textColor = new Color(1, 0, 0);
            GUI.Label(new Rect(30, 100, 70, 200), "网络连接中断，请重新连接", style);
        }
    }
}
