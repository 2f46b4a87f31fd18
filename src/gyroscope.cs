/*
 * Turns the device gyroscope reading into orientation: the object keeps only the yaw, both cameras
 * take the full attitude, and when no gyroscope is reported a failure label is drawn instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class gyroscope : MonoBehaviour
{
    bool draw = false;
    bool gyinfo;
    Gyroscope gyro;
    Vector3 startroation;

    public Camera camera1;
    public Camera camera2;
    public Text physics_message;
    public Text xyz;
    // Start is called before the first frame update
    void Start()
    {   
        gyinfo = SystemInfo.supportsGyroscope;
        gyro = Input.gyro;
        gyro.enabled = true;

    }

    // Update is called once per frame
    void Update()
    {       
        if(gyinfo)
        {
            Vector3 v = gyro.attitude.eulerAngles;          
            // The object and both cameras get the same two steps, negating x and y and then a 90°
            // tilt about the local x axis, so they stay aligned before the object's yaw is
            // isolated below.
            v = new Vector3(-v.x, -v.y,v.z);
            transform.eulerAngles = v;
            transform.Rotate(Vector3.right * 90,Space.Self);
            transform.eulerAngles = new Vector3(0,transform.eulerAngles.y, 0);
            camera1.transform.eulerAngles = v;
            camera2.transform.eulerAngles = v;
            camera1.transform.Rotate(Vector3.right * 90, Space.Self);
            camera2.transform.Rotate(Vector3.right * 90, Space.Self);
            draw = false;
        }
        else
        {
            draw = true;
        }
    }
    private void OnGUI()
    {
        if(draw)
        {
            GUI.Label(new Rect(100, 100, 100, 30), "启动失败");
        }
    }
}
