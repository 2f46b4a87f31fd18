/*
 * Moves a Rigidbody player with the keyboard and with mouse look while the right button is
 * dragged. W, A, D and mouse look stop while the player touches a collider. Two methods place the
 * player at fixed spawn points. Rotation is unfrozen only while some key is held.
 */
using UnityEngine;

public class playermove : MonoBehaviour
{
    private float moveSpeed;

    bool touching;

    public GameObject Eye;
    // Start is called before the first frame update
    void Start()
    {
        // Speed is in units per second, since every step is scaled by Time.deltaTime.
        moveSpeed = 0.4f;
        touching = false;
    }

    // Update is called once per frame
    void Update()
    {
        // touching is true between collision enter and exit, so W, A, D and mouse look stop on contact.
        if (!touching)
        {
            roate();
            WASD();
          
        }

        
        
        // S sits outside the touching test, so backing away still works during contact.
        if (Input.GetKey(KeyCode.S))
        {
            gameObject.transform.Translate(-Vector3.forward * Time.deltaTime * moveSpeed);
        }

        // While any key is held, only rotation is frozen so the body can move; with no key held,
        // position and rotation are both frozen and it stays put.
        if (Input.anyKey)
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
        }
        else
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        }

    }

    /// <summary>
    /// Each reset sets a fixed world position and facing and zeroes the Eye child's local rotation.
    /// </summary>
    public void ResetToFirstSpawn()
    {
        gameObject.transform.position = new Vector3(-0.7f, 1.1f, 1.2f);
        gameObject.transform.localRotation = Quaternion.Euler(0, 180, 0);
        Eye.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }
    public void ResetToSecondSpawn()
    {
        gameObject.transform.position = new Vector3(-0.592f, 1.1f, -1.43f);
        gameObject.transform.localRotation = Quaternion.Euler(0, 0f, -0.5f);
        Eye.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }


    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider != null)
        {
            touching = true;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        if (collision.collider != null)
        {
            touching = false;
        }
    }

    /// <summary>
    /// Mouse X yaws and Mouse Y pitches the player in local space, scaled by fixedDeltaTime × 50;
    /// for example 0.02 × 50 gives 1 degree per axis unit.
    /// </summary>
    void roate()
    {
        if (Input.GetMouseButton(1))

        {

            if (Input.GetAxis("Mouse X") != 0)

            {

                gameObject.transform.Rotate(new Vector3(0, Input.GetAxis("Mouse X") * Time.fixedDeltaTime * 50, 0));

            }

            if (Input.GetAxis("Mouse Y") != 0)

            {

                transform.Rotate(new Vector3(Input.GetAxis("Mouse Y") * Time.fixedDeltaTime * -50, 0, 0));

            }

        }
    }

    void WASD()
    {
        if (Input.GetKey(KeyCode.W))
        {
            gameObject.transform.Translate(Vector3.forward * Time.deltaTime * moveSpeed);
        }
        if (Input.GetKey(KeyCode.A))
        {
            gameObject.transform.Translate(-Vector3.right * Time.deltaTime * moveSpeed);
        }
        if (Input.GetKey(KeyCode.D))
        {
            gameObject.transform.Translate(Vector3.right * Time.deltaTime * moveSpeed);
        }
    }


}
