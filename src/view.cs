using UnityEngine;

public class view : MonoBehaviour {
	/// <summary>
	/// Must be assigned; Update dereferences it every frame with input.
	/// </summary>
	public GameObject person;
	// Start is called before the first frame update
	void Start () {

    }

	// Update is called once per frame
	private void Update () {
		if (Input.GetAxis ("Vertical") != 0) {
            // Translate defaults to local space, so input moves along the person's own facing;
            // full axis 1 at 60 fps moves about 0.0067 units.
            person.transform.Translate (Vector3.forward * Time.deltaTime * Input.GetAxis ("Vertical") *0.4f);
        }
        if (Input.GetAxis ("Horizontal") != 0) {
            person.transform.Translate (Vector3.right * Time.deltaTime * Input.GetAxis ("Horizontal") * 0.4f);
        }
    }
}
