// Stand-in for the KI platform library (KI.ProgramEx): colour helpers.
using System;
using System.Drawing;

namespace KI.ProgramEx.Algorithm
{
    public static class KAlgorithm
    {
        public static class General
        {
            /// <summary>
            /// 颜色偏移：lighter 为真时变亮，否则变暗；结果不透明
            /// </summary>
            public static Color GetOffsetColor(Color color, int offset, bool lighter)
            {
                int d = lighter ? offset : -offset;
                return Color.FromArgb(Clamp(color.R + d), Clamp(color.G + d), Clamp(color.B + d));
            }

            private static int Clamp(int value)
            {
                return Math.Max(0, Math.Min(255, value));
            }
        }

        public static class Convert
        {
            /// <summary>
            /// 反色；结果不透明
            /// </summary>
            public static Color InvertColour(Color color)
            {
                return Color.FromArgb(255 - color.R, 255 - color.G, 255 - color.B);
            }
        }
    }
}
