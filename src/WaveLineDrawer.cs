/*
 * Draws a 3D polyline of a square-like wave whose edges rise exponentially, and rebuilds it
 * whenever the C or V key halves or doubles the steepness field interval.
 */
using System.Collections.Generic;
using Vectrosity;
using UnityEngine;

public class WaveLineDrawer : MonoBehaviour
{
    // Start is called before the first frame update
    public float interval = 200f;
    VectorLine line;
    VectorLine line1;
    List<Vector3> points;
    bool redraw=true;
    void start()
    {
        redraw = true;
        VectorLine.Destroy(ref line);
    }

    // Update is called once per frame
    void Update()
    {
        if (redraw)
        {
            points = new List<Vector3>();
            // Samples run in segments of 340 (0.0136 along x); even segments follow
            // 0.0272·(e+0.5)+1 and odd ones the mirrored curve, where e = exp(-interval·(0.0136 −
            // x mod 0.0136)). With interval 200, an even segment climbs from about 1.015 to 1.041
            // and an odd one falls from about 1.012 to 0.986. The first sample of each segment is
            // skipped.
            for (int i = 0; i < 9990; i++)
            {
                float x = i * 0.00004f;
                if ((i / 340) % 2 == 0)
                {
                    if (i % 340 != 0)
                    {
                        points.Add(new Vector3(x, 0.0272f * (Mathf.Exp(-interval * (0.0136f - x % 0.0136f)) + 0.5f) + 1f, 0.2447f));
                    }
                }
                else
                {
                    if (i % 340 != 0)
                    {
                        points.Add(new Vector3(x, 0.0272f * (-Mathf.Exp(-interval * (0.0136f - x % 0.0136f)) + 0.5f) + 1f, 0.2447f));
                    }
                }
            }
            line = new VectorLine("Line", points, null, 0.5f, LineType.Continuous);
            redraw = false;
            line.Draw3DAuto();
        }

        if (Input.GetKeyDown(KeyCode.C))
        {
            interval /= 2f;
            redraw = true;
            print(":dwafsf");
            VectorLine.Destroy(ref line);
        }
        if (Input.GetKeyDown(KeyCode.V))
        {
            interval *= 2f;
            redraw = true;
            VectorLine.Destroy(ref line);
        }
    }
}
