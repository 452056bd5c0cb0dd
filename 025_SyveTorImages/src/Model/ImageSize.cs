/*
 * Holds a mutable width and height in pixels; ToString gives "WIDTHxHEIGHT", for example
 * "180x248".
 */
using System;

namespace SyveTor.Images.Model
{
    [Serializable]
    public class ImageSize
    {
        public ImageSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; set; }

        public int Height { get; set; }

        public override string ToString()
        {
            return Width + "x" + Height;
        }
    }
}
