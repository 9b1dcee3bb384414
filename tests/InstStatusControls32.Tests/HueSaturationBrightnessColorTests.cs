/*
 * Checks conversions between Color and hue, saturation and brightness on a 0 to 255 scale: round
 * trips, the scaling itself, the gray case, and clamping of values out of range.
 */
namespace ThermoFisher.Xcalibur.InstStatusControls32.Tests
{
    using System.Drawing;

    using ThermoFisher.Xcalibur.InstStatusControls32.UIControls;
    using Xunit;

    public class HueSaturationBrightnessColorTests
    {
        /// <summary>
        /// The six colours lie in different hue sectors. The row with alpha 128 also expects alpha
        /// to survive the round trip.
        /// </summary>
        [Theory]
        [InlineData(255, 255, 128, 0)]
        [InlineData(255, 128, 255, 0)]
        [InlineData(255, 0, 255, 128)]
        [InlineData(255, 0, 128, 255)]
        [InlineData(128, 128, 0, 255)]
        [InlineData(255, 255, 0, 128)]
        public void AColourInEachHueSectorComesBackFromItsHueSaturationAndBrightness(int a, int r, int g, int b)
        {
            Color color = Color.FromArgb(a, r, g, b);
            Assert.Equal(color, HueSaturationBrightnessColor.FromHueSaturationBrightness(HueSaturationBrightnessColor.FromColor(color)));
        }

        [Fact]
        public void HueSaturationAndBrightnessUseA255Scale()
        {
            HueSaturationBrightnessColor orange = HueSaturationBrightnessColor.FromColor(Color.FromArgb(255, 128, 0));
            // For (255,128,0) the hue is 128/255 of a 60 degree sector, about 30.1 degrees. Scaled
            // by 255/360, that comes to about 21.3.
            Assert.Equal(128f / 255f * 60f * 255f / 360f, orange.Hue, 3);
            Assert.Equal(255f, orange.Saturation, 3);
            Assert.Equal(255f, orange.Brightness, 3);

            HueSaturationBrightnessColor black = HueSaturationBrightnessColor.FromColor(Color.Black);
            Assert.Equal(0f, black.Brightness);
        }

        [Fact]
        public void ZeroSaturationGivesAGrayOfTheBrightness()
        {
            HueSaturationBrightnessColor gray = HueSaturationBrightnessColor.FromColor(Color.FromArgb(100, 100, 100));
            Assert.Equal(0f, gray.Saturation);
            Assert.Equal(100f, gray.Brightness);
            // With saturation 0 the hue, here 50, has no effect, and every channel equals the
            // brightness.
            Assert.Equal(Color.FromArgb(100, 100, 100), HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(50, 0, 100)));
        }

        [Fact]
        public void ValuesAreClampedTo255()
        {
            // Doubling a brightness, as the button edges do, stays at 255 before the channels are worked out.
            Assert.Equal(Color.FromArgb(255, 127, 127), HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(0, 128, 400)));
            // Negative hue, saturation and brightness are expected to come out as black.
            Assert.Equal(Color.FromArgb(0, 0, 0), HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(-10, -10, -10)));
        }
    }
}
