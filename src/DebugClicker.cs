using UnityEngine;

/// <summary>
/// Public methods like OnDebugClick can be bound as UI event targets; this one only prints a
/// marker.
/// </summary>
public class DebugClicker : MonoBehaviour
{
    // Start is called before the first frame update
    public static int ClickCount = 0;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnDebugClick()
    {
        print("aaa");
    }
}
