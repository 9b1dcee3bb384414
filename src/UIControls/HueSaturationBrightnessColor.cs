/*
 * Converts between System.Drawing colors and a hue, saturation and brightness form in which all
 * three components are kept on a 0 to 255 scale rather than in degrees and fractions. FromColor
 * derives the components from the red, green and blue channels, and FromHueSaturationBrightness
 * rebuilds a color from them, so a caller can change one component and convert back; the tab
 * control does this to get lighter and darker shades by doubling and halving Brightness. A color
 * made by the constructor carries alpha 255, while one made by FromColor keeps the source alpha.
 */
namespace ThermoFisher.Xcalibur.InstStatusControls32.UIControls
{    
    using System;
    using System.Drawing;

    /// <summary>
    /// A custom color used for advanced drawing.
    /// </summary>
    internal class HueSaturationBrightnessColor
    {
        #region fields
        /// <summary>Remembers the alpha.</summary>
        private int _alpha;

        /// <summary>Remembers the brightness.</summary>
        private float _brightness;

        /// <summary>Remembers the Hue.</summary>
        private float _hue;

        /// <summary>Remembers the saturation.</summary>
        private float _saturation;
        #endregion fields

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="hue">The Hue.</param>
        /// <param name="saturation">The saturation.</param>
        /// <param name="brightness">The brightness.</param>
        public HueSaturationBrightnessColor(float hue, float saturation, float brightness)
        {
            // Every component is clamped to 0..255, so scaling past the range saturates instead of
            // failing: a brightness of 200 doubled to 400 is stored as 255, and a negative value
            // becomes 0.
            this._alpha = 255;
            this._hue = Math.Min(Math.Max(hue, 0.0f), 255f);
            this._saturation = Math.Min(Math.Max(saturation, 0.0f), 255f);
            this._brightness = Math.Min(Math.Max(brightness, 0.0f), 255f);
        }

        /// <summary>
        /// Gets the hue.
        /// </summary>
        public float Hue
        {
            get
            {
                return this._hue;
            }
        }

        /// <summary>
        /// Gets the saturation.
        /// </summary>
        public float Saturation
        {
            get
            {
                return this._saturation;
            }
        }

        /// <summary>
        /// Gets the brightness.
        /// </summary>
        public float Brightness
        {
            get
            {
                return this._brightness;
            }
        }


        /// <summary>
        /// From the hue, saturation and brightness.
        /// </summary>
        /// <param name="hueSaturationBrightnessColor">The color.</param>
        /// <returns>A RGB color.</returns>
        public static Color FromHueSaturationBrightness(HueSaturationBrightnessColor hueSaturationBrightnessColor)
        {
            // With zero saturation all three channels equal the brightness, giving a gray; the
            // branch below only runs when saturation is non-zero.
            float r = hueSaturationBrightnessColor._brightness;
            float g = hueSaturationBrightnessColor._brightness;
            float b = hueSaturationBrightnessColor._brightness;

            if (Math.Abs(hueSaturationBrightnessColor._saturation) > float.Epsilon)
            {
                float fMax = hueSaturationBrightnessColor._brightness;
                // fSpread is the spread between the brightest and darkest channel; for brightness 200
                // and saturation 255 it is 200, so the lowest channel reaches 0.
                float fSpread = (hueSaturationBrightnessColor._brightness * hueSaturationBrightnessColor._saturation) / 255.0f;
                // Hue is stored on the 0..255 scale, so it is mapped back to degrees; a stored hue
                // of 21.25 becomes 30 degrees.
                float fHue = (hueSaturationBrightnessColor._hue * 360.0f) / 255.0f;

                // The hue circle is split into six 60-degree sectors; in each, one channel sits at
                // brightness, one at brightness minus fSpread, and the third ramps linearly
                // between them. For hue 30 degrees, brightness 255 and spread 255 this gives r
                // 255, g 30 * 255 / 60 = 127.5, b 0.
                if (fHue < 60.0f)
                {
                    r = fMax;
                    g = ((fHue * fSpread) / 60.0f) + (hueSaturationBrightnessColor._brightness - fSpread);
                    b = hueSaturationBrightnessColor._brightness - fSpread;
                }
                else if (fHue < 120.0f)
                {
                    r = (-(fHue - 120.0f) * fSpread / 60.0f) + (hueSaturationBrightnessColor._brightness - fSpread);
                    g = fMax;
                    b = hueSaturationBrightnessColor._brightness - fSpread;
                }
                else if (fHue < 180.0f)
                {
                    r = hueSaturationBrightnessColor._brightness - fSpread;
                    g = fMax;
                    b = ((fHue - 120.0f) * fSpread / 60.0f) + (hueSaturationBrightnessColor._brightness - fSpread);
                }
                else if (fHue < 240.0f)
                {
                    r = hueSaturationBrightnessColor._brightness - fSpread;
                    g = -(fHue - 240.0f) * fSpread / 60.0f + (hueSaturationBrightnessColor._brightness - fSpread);
                    b = fMax;
                }
                else if (fHue < 300.0f)
                {
                    r = ((fHue - 240.0f) * fSpread / 60.0f) + (hueSaturationBrightnessColor._brightness - fSpread);
                    g = hueSaturationBrightnessColor._brightness - fSpread;
                    b = fMax;
                }
                else if (fHue <= 360.0f)
                {
                    r = fMax;
                    g = hueSaturationBrightnessColor._brightness - fSpread;
                    b = -(fHue - 360.0f) * fSpread / 60.0f + (hueSaturationBrightnessColor._brightness - fSpread);
                }
                else
                {
                    r = 0;
                    g = 0;
                    b = 0;
                }
            }

            // Each channel is clamped to 0..255 and rounded before the color is built, so the
            // 127.5 above becomes 128.
            return Color.FromArgb(
                hueSaturationBrightnessColor._alpha,
                (int)Math.Round(Math.Min(Math.Max(r, 0), 255)),
                (int)Math.Round(Math.Min(Math.Max(g, 0), 255)),
                (int)Math.Round(Math.Min(Math.Max(b, 0), 255)));
        }

        /// <summary>
        /// Gets a color from r , g and b. 
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns>A new hue saturation brightness colors.</returns>
        public static HueSaturationBrightnessColor FromColor(Color color)
        {
            // The result starts with all components at zero and the source alpha kept; the object
            // initializer can set the private field because it runs inside the class.
            HueSaturationBrightnessColor hueSaturationBrightnessColor = 
                new HueSaturationBrightnessColor(0.0f, 0.0f, 0.0f) { _alpha = color.A };
            float r = color.R;
            float g = color.G;
            float b = color.B;
            float max = Math.Max(r, Math.Max(g, b));

            // A black source returns here with hue, saturation and brightness all 0, which also
            // keeps the saturation division below from dividing by zero.
            if (max <= 0.0f)
            {
                return hueSaturationBrightnessColor;
            }

            float min = Math.Min(r, Math.Min(g, b));
            float dif = max - min;

            // When all channels are equal, a gray, there is no hue, so it is set to 0 and the
            // saturation below comes out 0.
            if (max > min)
            {
                // The sector is chosen by which channel is the maximum, testing green, then blue,
                // then red, so a tie with green resolves to the green formula. For (255, 128, 0)
                // red is the maximum and blue is not above green, so hue is (128 - 0) / 255 * 60,
                // about 30.1 degrees.
                if (Math.Abs(g - max) < float.Epsilon)
                {
                    hueSaturationBrightnessColor._hue = ((b - r) / dif * 60.0f) + 120.0f;
                }
                else if (Math.Abs(b - max) < float.Epsilon)
                {
                    hueSaturationBrightnessColor._hue = ((r - g) / dif * 60.0f) + 240.0f;
                }
                else if (b > g)
                {
                    // Red as maximum with blue above green places the hue between 300 and 360
                    // degrees.
                    hueSaturationBrightnessColor._hue = ((g - b) / dif * 60.0f) + 360.0f;
                }
                else
                {
                    hueSaturationBrightnessColor._hue = (g - b) / dif * 60.0f;
                }

                if (hueSaturationBrightnessColor._hue < 0.0f)
                {
                    hueSaturationBrightnessColor._hue = hueSaturationBrightnessColor._hue + 360.0f;
                }
            }
            else
            {
                hueSaturationBrightnessColor._hue = 0;
            }

            // Degrees are rescaled to 0..255 and saturation becomes the spread over the maximum on
            // the same scale; for (255, 128, 0) that gives hue about 21.3, saturation 255 and
            // brightness 255.
            hueSaturationBrightnessColor._hue *= (255.0f / 360.0f);
            hueSaturationBrightnessColor._saturation = (dif / max) * 255f;
            hueSaturationBrightnessColor._brightness = max;

            return hueSaturationBrightnessColor;
        }
    }
}
