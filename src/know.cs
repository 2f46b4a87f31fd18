/*
 * Shows the service agreement and privacy policy. On first launch a modal panel steps through both
 * texts and saves a PlayerPrefs key, so later launches skip it. ser, sec and back_diss open and
 * close a second panel that shows either text on demand, and app_diss quits the application.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;

public class know : MonoBehaviour
{
    public GameObject privatemenu;
    public Button button1;
    public GameObject secandser;
    public Button backbutton;
    public Text topic;
    public Text topic1;
    public int know_count;

    void Start()
    {
        // Resetting to 0 on every start restarts the step sequence in diss.
        know_count = 0;
        secandser.SetActive(false);
        // Only the key's presence matters; the stored value 10 is never read here.
        if (PlayerPrefs.HasKey("FirstLogin1"))
        {
            privatemenu.SetActive(false);
            print("yes");
            
        }
        else
        {
            privatemenu.SetActive(true);
        }
    }
    void Update()
    {

    }
    public void app_diss()
    {
        Application.Quit();
    }
    /// <summary>
    /// Each call advances one step: count 0 shows the agreement, 1 the privacy policy, and 2 hides
    /// the panel and records acceptance. The counter increments after the checks, so the third call
    /// closes the panel and later calls change nothing.
    /// </summary>
    public void diss()
    {
        if (know_count == 0)
        {
            topic1.GetComponent<Text>().text = "在此特别提醒您（用户）在使用本软件之前，请认真阅读本《VRLAB服务协议》 （以下简称“协议”），确保您充分理解本协议中各条款。请您审慎阅读并选择接受或不接 受本协议。除非您接受本协议所有条款，否则您无权登录或使用本协议所涉服务。您的登录、使用等行为将视为对本协议的接受，并同意接受本协议各项条款的约束。二、账号注册登陆1、本账号目前为开通注册功能，需要邮箱联系service@vrlab.example进行后台手动注册。2.已注册用户可以使用账号密码进行登陆。二、服务内容1、VRLAB具体服务内容由示例公司提供：（1）VR游览功能；（2）可以在VR电子电路实验室中完成基础电子电路实验。2、示例公司将根据实际情况发布推送各类信息。3、所有发给用户的通告及其他消息都可通过 APP 或者用户所提供的联系方式发送。三、服务的终止1、在下列情况下，示例公司有权终止向用户提供服务：1）在用户违反本服务协议相关规定时，示例公司有权终止向该用户提供服务。2）用户不得通过程序或人工方式进行对本APP破解及其它危害本APP的操作，若发现用户有该类行为，示例公司将立即终止服务。四、免责与赔偿声明1、请用户在使用过程中，对自己的账号密码妥善保管，不要告知他人，避免给您带来不必要的损失。2、本协议最终解释权归示例公司所有。";

        }
        if (know_count == 1)
        {
            topic1.GetComponent<Text>().text = "本应用尊重并保护所有使用服务用户的个人隐私权。为了给您提供更准确、更有个性化的服务，本应用会按照本隐私权政策的规定使用和披露您的个人信息。但本应用将以高度的勤勉、审慎义务对待这些信息。除本隐私权政策另有规定外，在未征得您事先许可的情况下，本应用不会将这些信息对外披露或向第三方提供。本应用会不时更新本隐私权政策。 您在同意本应用服务使用协议之时，即视为您已经同意本隐私权政策全部内容。本隐私权政策属于本应用服务使用协议不可分割的一部分。";
        }    
        if (know_count == 2)
        {
            privatemenu.SetActive(false);
            PlayerPrefs.SetInt("FirstLogin1", 10);
        }
            
        know_count += 1;
    }
    public void ser()
    {
        topic.GetComponent<Text>().text = "在此特别提醒您（用户）在使用本软件之前，请认真阅读本《VRLAB服务协议》 （以下简称“协议”），确保您充分理解本协议中各条款。请您审慎阅读并选择接受或不接 受本协议。除非您接受本协议所有条款，否则您无权登录或使用本协议所涉服务。您的登录、使用等行为将视为对本协议的接受，并同意接受本协议各项条款的约束。二、账号注册登陆1、本账号目前为开通注册功能，需要邮箱联系service@vrlab.example进行后台手动注册。2.已注册用户可以使用账号密码进行登陆。二、服务内容1、VRLAB具体服务内容由示例公司提供：（1）VR游览功能；（2）可以在VR电子电路实验室中完成基础电子电路实验。2、示例公司将根据实际情况发布推送各类信息。3、所有发给用户的通告及其他消息都可通过 APP 或者用户所提供的联系方式发送。三、服务的终止1、在下列情况下，示例公司有权终止向用户提供服务：1）在用户违反本服务协议相关规定时，示例公司有权终止向该用户提供服务。2）用户不得通过程序或人工方式进行对本APP破解及其它危害本APP的操作，若发现用户有该类行为，示例公司将立即终止服务。四、免责与赔偿声明1、请用户在使用过程中，对自己的账号密码妥善保管，不要告知他人，避免给您带来不必要的损失。2、本协议最终解释权归示例公司所有。";

        secandser.SetActive(true);
    }
    public void sec()
    {
        topic.GetComponent<Text>().text = "本应用尊重并保护所有使用服务用户的个人隐私权。为了给您提供更准确、更有个性化的服务，本应用会按照本隐私权政策的规定使用和披露您的个人信息。但本应用将以高度的勤勉、审慎义务对待这些信息。除本隐私权政策另有规定外，在未征得您事先许可的情况下，本应用不会将这些信息对外披露或向第三方提供。本应用会不时更新本隐私权政策。 您在同意本应用服务使用协议之时，即视为您已经同意本隐私权政策全部内容。本隐私权政策属于本应用服务使用协议不可分割的一部分。";

        secandser.SetActive(true);
    }
    public void back_diss()
    {
        // Emptying topic means the panel holds no text until ser or sec fills it again.
        topic.GetComponent<Text>().text = "";
        secandser.SetActive(false);
    }
}
