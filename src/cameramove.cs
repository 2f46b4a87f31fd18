using UnityEngine;

public class cameramove : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject camera;
    public GameObject maincamera;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies local position but world rotation, so positions match only under a shared parent
        // frame.
        camera.transform.localPosition = maincamera.transform.localPosition;
        camera.transform.rotation = maincamera.transform.rotation;
    }
}
