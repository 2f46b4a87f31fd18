/*
 * Zooms the main camera with the scroll wheel, stepping both field of view and orthographic size
 * so either projection responds.
 */
using UnityEngine;

public class scroll_view : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scrolling back zooms out: field of view grows by 2 up to 102, and size grows by 0.5 up
        // to 20.5.
        if (Input.GetAxis("Mouse ScrollWheel") < 0)

        {

            if (Camera.main.fieldOfView <= 100)

                Camera.main.fieldOfView += 2;

            if (Camera.main.orthographicSize <= 20)

                Camera.main.orthographicSize += 0.5F;

        }

        if (Input.GetAxis("Mouse ScrollWheel") > 0)

        {

            if (Camera.main.fieldOfView > 2)

                Camera.main.fieldOfView -= 2;

            if (Camera.main.orthographicSize >= 1)

                Camera.main.orthographicSize -= 0.5F;

        }

    }
}
