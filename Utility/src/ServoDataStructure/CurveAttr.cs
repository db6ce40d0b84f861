/*
 * Holds four read-only lists of curve colors, shown flags, display axis numbers and names; the
 * list references cannot be replaced, but their contents can.
 */
using System.Collections.Generic;
using System.Drawing;
namespace Utility.ServoDataStructure
{
    public class CurveAttr
    {
        public readonly List<Color> Colors = new List<Color>();
        public readonly List<bool> Shown = new List<bool>();
        public readonly List<int> DiaplayAxis = new List<int>();
        public readonly List<string> Names = new List<string>();
    }
}
