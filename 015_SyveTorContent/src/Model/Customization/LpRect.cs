/*
 * Mutable float rectangle with a corner radius; Scale and DropMargin change this instance in place
 * and return it for chaining.
 */
namespace SyveTor.Content.Model.Customization
{
    public class LpRect
    {
        public float Width { set; get; }
        public float Height { set; get; }
        public float Top { set; get; }
        public float Left { set; get; }
        public float CornerRadius { set; get; }

        public LpRect()
        {
        }

        public LpRect(float left, float top, float width, float height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public float Bottom => Top + Height;

        public override string ToString()
        {
            return $"{Left}, {Top}, {Width}, {Height}";
        }

        /// <summary>
        /// Only the size changes and the origin stays: 100x50 scaled by 0.5 becomes 50x25 at the
        /// same Left and Top.
        /// </summary>
        public LpRect Scale(float fraction)
        {
            Width *= fraction;
            Height *= fraction;
            return this;
        }

        /// <summary>
        /// Moves the origin to 0,0 and keeps the size.
        /// </summary>
        public LpRect DropMargin()
        {
            Left = 0;
            Top = 0;
            return this;
        }
    }
}
