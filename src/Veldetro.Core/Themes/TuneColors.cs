using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Themes
{
    /// <summary>A colour of the theme in three shades.</summary>
    public class TuneColor
    {
        public TuneColor(ZColor light, ZColor medium, ZColor dark)
        {
            Light = light;
            Medium = medium;
            Dark = dark;
        }

        public ZColor Light { get; }

        public ZColor Medium { get; }

        public ZColor Dark { get; }
    }

    /// <summary>The colours the app draws the music and its grades with.</summary>
    public static class TuneColors
    {
        public static readonly TuneColor Ink = new(new ZColor(0.4f, 0.4f, 0.4f), new ZColor(0.2f, 0.2f, 0.2f), new ZColor(0f, 0f, 0f));

        public static readonly TuneColor Success = new(new ZColor(0.65f, 0.84f, 0.65f), new ZColor(0.3f, 0.69f, 0.31f), new ZColor(0.18f, 0.49f, 0.2f));

        public static readonly TuneColor Error = new(new ZColor(0.94f, 0.6f, 0.6f), new ZColor(0.9f, 0.22f, 0.21f), new ZColor(0.72f, 0.11f, 0.11f));

        public static readonly TuneColor Warn = new(new ZColor(1f, 0.8f, 0.5f), new ZColor(1f, 0.6f, 0f), new ZColor(0.9f, 0.32f, 0f));

        /// <summary>Notes played before their time.</summary>
        public static readonly TuneColor TimingEarly = new(new ZColor(0.56f, 0.79f, 0.98f), new ZColor(0.13f, 0.59f, 0.95f), new ZColor(0.05f, 0.28f, 0.63f));

        /// <summary>Notes played after their time.</summary>
        public static readonly TuneColor TimingLate = new(new ZColor(0.81f, 0.58f, 0.85f), new ZColor(0.61f, 0.15f, 0.69f), new ZColor(0.29f, 0.08f, 0.55f));
    }
}
