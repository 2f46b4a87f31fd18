/*
 * On start, a guarded modulo by the field a, which is 0, throws, so the catch prints instead;
 * LoginToMenu loads the next scene in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Logintomenu : MonoBehaviour
{
    void Start()
    {
        try
        {
            print(1%a);
        }
        catch (System.Exception ex)
        {
            ex.ToString();
            print("aa");
        }
    }
    int a=0;
    public void LoginToMenu()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
