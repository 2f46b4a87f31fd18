/*
 * Loads the scene whose build index precedes the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scimenu : MonoBehaviour
{
    public void SciMenu()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex -1);
    }
}
