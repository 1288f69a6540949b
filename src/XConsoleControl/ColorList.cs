/*
 * Holds a value list of colours. The string constants spell standard .NET colour names from
 * AliceBlue to DimGray, and Colors holds ColorItem entries, each with a name, red, green and blue
 * bytes, a description and an Auto flag. Read-only properties report a colour's name, index and
 * components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace XConsoleControl
{
    /// <summary>
    /// The Values list comes from ValueListAbstract.
    /// </summary>
    public class ColorList : ValueListAbstract
    {
        private static readonly string AliceBlue = "AliceBlue";

        private static readonly string AntiqueWhite = "AntiqueWhite";

        private static readonly string Aqua = "Aqua";

        private static readonly string Aquamarine = "Aquamarine";

        private static readonly string Azure = "Azure";

        private static readonly string Beige = "Beige";

        private static readonly string Bisque = "Bisque";

        private static readonly string Black = "Black";

        private static readonly string BlanchedAlmond = "BlanchedAlmond";

        /// <summary>
        /// Named BlueName because the name Blue is taken by the byte property below.
        /// </summary>
        private static readonly string BlueName = "Blue";

        private static readonly string BlueViolet = "BlueViolet";

        private static readonly string Brown = "Brown";

        private static readonly string BurlyWood = "BurlyWood";

        private static readonly string CadetBlue = "CadetBlue";

        private static readonly string Chartreuse = "Chartreuse";

        private static readonly string Chocolate = "Chocolate";

        private static readonly string Coral = "Coral";

        private static readonly string CornflowerBlue = "CornflowerBlue";

        private static readonly string Cornsilk = "Cornsilk";

        private static readonly string Crimson = "Crimson";

        private static readonly string Cyan = "Cyan";

        private static readonly string DarkBlue = "DarkBlue";

        private static readonly string DarkCyan = "DarkCyan";

        private static readonly string DarkGoldenrod = "DarkGoldenrod";

        private static readonly string DarkGray = "DarkGray";

        private static readonly string DarkGreen = "DarkGreen";

        private static readonly string DarkKhaki = "DarkKhaki";

        private static readonly string DarkMagenta = "DarkMagenta";

        private static readonly string DarkOliveGreen = "DarkOliveGreen";

        private static readonly string DarkOrange = "DarkOrange";

        private static readonly string DarkOrchid = "DarkOrchid";

        private static readonly string DarkRed = "DarkRed";

        private static readonly string DarkSalmon = "DarkSalmon";

        private static readonly string DarkSeaGreen = "DarkSeaGreen";

        private static readonly string DarkSlateBlue = "DarkSlateBlue";

        private static readonly string DarkSlateGray = "DarkSlateGray";

        private static readonly string DarkTurquoise = "DarkTurquoise";

        private static readonly string DarkViolet = "DarkViolet";

        private static readonly string DeepPink = "DeepPink";

        private static readonly string DeepSkyBlue = "DeepSkyBlue";

        private static readonly string DimGray = "DimGray";

        protected string color;

        protected int index;

        /// <summary>
        /// Blue, Green, Red, Index, ColorName and Colors have getters only, so they can be assigned
        /// only in a constructor or an initializer of this class.
        /// </summary>
        public byte Blue { get; }

        /// <summary>
        /// The getter is private, so outside code can only write it.
        /// </summary>
        public string Color { private get; set; }

        public List<ColorItem> Colors { get; }

        public string ColorName { get; }

        public byte Green { get; }

        public int Index { get; }

        public byte Red { get; }

        /// <summary>
        /// Nested entry type whose members are plain settable values; each colour component is
        /// limited to 0 to 255 by its byte type.
        /// </summary>
        public class ColorItem
        {
            private string name;

            private byte red;

            private byte green;

            private byte blue;

            private string desc;

            private bool auto;

            public string Name { get; set; }

            public byte Red { get; set; }

            public byte Green { get; set; }

            public byte Blue { get; set; }

            public string Desc { get; set; }

            public bool Auto { get; set; }
        }
    }
}
