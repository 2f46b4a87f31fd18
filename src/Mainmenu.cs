/*
 * Menu button handlers: CourseIntroduction loads the scene after the active one in build order,
 * and Quit logs and asks the application to exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Mainmenu : MonoBehaviour
{
    public void CourseIntroduction()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void Quit()
    {
        Debug.Log("QUIT!");
        Application.Quit();
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex-1);
    }
}
