// Stand-in for the Vectrosity line asset: a line keeps its name, points, texture, width, line type
// and active flag; Draw3DAuto puts it among the drawn lines, which the player lists. The lines go
// with the scene that drew them.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public enum LineType { Continuous, Discrete }

    public class VectorLine
    {
        public static readonly List<VectorLine> drawn = new List<VectorLine>();

        static VectorLine() { Engine.sceneUnloaded += drawn.Clear; }

        public string name;
        public List<Vector3> points3;
        public Texture texture;
        public float lineWidth;
        public LineType lineType;
        public bool active = true;

        public VectorLine(string name, List<Vector3> points, Texture texture, float width, LineType lineType)
        {
            this.name = name;
            points3 = points;
            this.texture = texture;
            lineWidth = width;
            this.lineType = lineType;
        }

        public void Draw3DAuto()
        {
            if (!drawn.Contains(this)) drawn.Add(this);
        }

        public static void Destroy(ref VectorLine line)
        {
            if (line != null) drawn.Remove(line);
            line = null;
        }
    }
}
