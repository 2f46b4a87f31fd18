/*
 * Moves its object each frame while joystick buttons are held: buttons 3 and 1 push it forward and
 * back, and buttons 2 and 0 push it up and down, 0.5 units per frame along its own local axes,
 * logging the frame's typed text each time.
 */
using UnityEngine;

public class KeyboardMover : MonoBehaviour
{
    // Start is called before the first frame update
    private KeyCode currentKey;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The checks are independent, so opposite buttons held together cancel out.
        if (Input.GetKey(KeyCode.JoystickButton3))
        {
            gameObject.transform.Translate(Vector3.forward * 0.5f);
            Debug.Log(Input.inputString);
        }
        if (Input.GetKey(KeyCode.JoystickButton1))
        {
            gameObject.transform.Translate(-Vector3.forward * 0.5f);
            Debug.Log(Input.inputString);
        }
        if (Input.GetKey(KeyCode.JoystickButton2))
        {
            gameObject.transform.Translate(Vector3.up * 0.5f);
            Debug.Log(Input.inputString);
        }
        if (Input.GetKey(KeyCode.JoystickButton0))
        {
            gameObject.transform.Translate(-Vector3.up * 0.5f);
            Debug.Log(Input.inputString);
        }
        Input.GetAxis("Horizontal");
        Input.GetAxis("Vertical");
    }
}
