/*
 * Loads the scene one build index before the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menutologin : MonoBehaviour
{
    public void CourseIntroduction()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex -1);
    }
}
