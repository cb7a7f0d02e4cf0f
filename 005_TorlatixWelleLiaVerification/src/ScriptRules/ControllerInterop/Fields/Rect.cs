/*
 * An immutable rectangle given by its four edge coordinates.
 */
using TORLATIX.WelleLia;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public class Rect : IRect
    {
        /// <summary>
        /// The parameters come in left, top, right, bottom order, matching SurroundingRect's X1,
        /// Y1, X2, Y2.
        /// </summary>
        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}
