/*
 * Checks GradientTabControl in two ways: by drawing it into bitmaps and counting pixels near each
 * colour, and by sending it window messages and mnemonics through a subclass that opens its
 * protected members. NewControl gives every colour role its own colour and adds a selected, an
 * unselected and an error tab, so each count shows which role painted which area. Tests that need
 * the subclass cast the returned control back to ProbeTabControl.
 */
namespace ThermoFisher.Xcalibur.InstStatusControls32.Tests
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ThermoFisher.Xcalibur.InstStatusControls32.UIControls;
    using Xunit;

    public class GradientTabControlTests
    {
        /// <summary>
        /// Returns a ProbeTabControl typed as its base. The first tab added starts selected, so
        /// index 0 is the selected tab, 1 the unselected one and 2 the error tab.
        /// </summary>
        private static GradientTabControl NewControl(TabAppearance appearance)
        {
            GradientTabControl control = new ProbeTabControl
            {
                Size = new Size(300, 200),
                Appearance = appearance,
                BackgroundGradientStart = Color.Silver,
                BackgroundGradientStop = Color.Silver,
                ControlBorderColor = Color.Purple,
                TabBorderColor = Color.Orange,
                SelectedGradientStart = Color.Red,
                SelectedGradientStop = Color.Red,
                SelectedTextColor = Color.White,
                TabGradientStart = Color.Green,
                TabGradientStop = Color.Green,
                TabForeColor = Color.Black,
                ErrorGradientStart = Color.Blue,
                ErrorGradientStop = Color.Blue,
                ErrorTextColor = Color.Yellow,
            };
            // The ampersands make 'a' and 'b' mnemonics, and 'b' is held by both Beta and Bravo.
            control.TabPages.Add(new GradientTabPage { Text = "&Alpha" });
            control.TabPages.Add(new GradientTabPage { Text = "&Beta" });
            control.TabPages.Add(new GradientTabPage { Text = "&Bravo", ErrorOnPage = true });
            return control;
        }

        /// <summary>
        /// With FlatButtons the unselected and error tabs are expected in the background Silver
        /// rather than their own fills, while their text colours still show. Every count allows
        /// Pixels.Count's tolerance of 40 per channel.
        /// </summary>
        [Theory]
        [InlineData(TabAppearance.Normal, "Green", "Blue")]
        [InlineData(TabAppearance.Buttons, "Green", "Blue")]
        [InlineData(TabAppearance.FlatButtons, "Silver", "Silver")]
        public void EachTabIsPaintedInItsOwnColours(TabAppearance appearance, string unselectedFill, string errorFill)
        {
            using (GradientTabControl control = NewControl(appearance))
            using (Bitmap bitmap = Pixels.Render(control))
            {
                Rectangle selected = control.GetTabRect(0);
                Rectangle unselected = control.GetTabRect(1);
                Rectangle error = control.GetTabRect(2);

                Assert.True(Pixels.Count(bitmap, selected, Color.Red) > 100);
                Assert.True(Pixels.Count(bitmap, selected, Color.White) > 5);
                Assert.True(Pixels.Count(bitmap, unselected, Color.FromName(unselectedFill)) > 100);
                Assert.True(Pixels.Count(bitmap, unselected, Color.Black) > 5);
                Assert.True(Pixels.Count(bitmap, error, Color.FromName(errorFill)) > 100);
                Assert.True(Pixels.Count(bitmap, error, Color.Yellow) > 5);

                // This 40 by 15 strip near the top right lies past the three short headers, so it
                // should show the background colour.
                Assert.True(Pixels.Count(bitmap, new Rectangle(control.Width - 50, 0, 40, 15), Color.Silver) > 500);
                // An outline of the display rectangle comes to under 1000 pixels, so more than
                // 10000 means TabBorderColor is expected to cover the page area.
                Assert.True(Pixels.Count(bitmap, control.DisplayRectangle, Color.Orange) > 10000);
                Assert.True(Pixels.Count(bitmap, new Rectangle(Point.Empty, control.Size), Color.Purple) > 500);
            }
        }

        [Fact]
        public void ADisabledControlDrawsItsFrameInDimGray()
        {
            using (GradientTabControl control = NewControl(TabAppearance.Buttons))
            {
                // Disabling must replace ControlBorderColor with DimGray completely, so not one
                // Purple pixel may remain.
                control.Enabled = false;
                using (Bitmap bitmap = Pixels.Render(control))
                {
                    Rectangle whole = new Rectangle(Point.Empty, control.Size);
                    Assert.True(Pixels.Count(bitmap, whole, Color.DimGray) > 500);
                    Assert.Equal(0, Pixels.Count(bitmap, whole, Color.Purple));
                }
            }
        }

        [Fact]
        public void EmptyColoursGetTheirDefaultsOnTheFirstPaint()
        {
            // No colours are set here. The defaults are compared exactly by ToArgb, with no
            // tolerance, at a background point right of the header and at the page centre.
            using (GradientTabControl control = new GradientTabControl { Size = new Size(300, 200) })
            {
                control.TabPages.Add(new GradientTabPage { Text = "Alpha" });
                using (Bitmap bitmap = Pixels.Render(control))
                {
                    Assert.Equal(SystemColors.Control.ToArgb(), bitmap.GetPixel(control.Width - 20, 5).ToArgb());
                    Assert.Equal(SystemColors.ControlText.ToArgb(), bitmap.GetPixel(150, 100).ToArgb());
                    Assert.True(Pixels.Count(bitmap, control.GetTabRect(0), SystemColors.ControlText) > 5);
                }
            }
        }

        [Fact]
        public void AnAmpersandMarksTheMnemonicAndIsNotDrawnInAnyTab()
        {
            using (GradientTabControl withAmpersand = NewControl(TabAppearance.Normal))
            using (GradientTabControl without = NewControl(TabAppearance.Normal))
            {
                foreach (GradientTabControl control in new[] { withAmpersand, without })
                {
                    // Fixed sizing gives both controls the same header rectangles, which would
                    // otherwise depend on the text width, ampersand included.
                    control.SizeMode = TabSizeMode.Fixed;
                    control.ItemSize = new Size(60, 20);
                }

                // Only tabs 1 and 2 differ between the two controls. Tab 0 keeps "&Alpha" in both,
                // so comparing it would prove nothing.
                without.TabPages[1].Text = "Beta";
                without.TabPages[2].Text = "Bravo";
                using (Bitmap expected = Pixels.Render(without))
                using (Bitmap actual = Pixels.Render(withAmpersand))
                {
                    // The unselected tab's regular text and the error tab's bold text are drawn by different calls.
                    for (int index = 1; index < 3; index++)
                    {
                        Rectangle tab = without.GetTabRect(index);
                        Assert.Equal(tab, withAmpersand.GetTabRect(index));
                        for (int x = tab.Left; x < tab.Right; x++)
                        {
                            for (int y = tab.Top; y < tab.Bottom; y++)
                            {
                                // Identical pixels mean the ampersand is neither drawn nor leaves
                                // a gap.
                                Assert.Equal(expected.GetPixel(x, y), actual.GetPixel(x, y));
                            }
                        }
                    }
                }
            }
        }

        [Fact]
        public void HiddenHeadersAnswerAdjustRectWithoutPassingItOn()
        {
            using (ProbeTabControl control = (ProbeTabControl)NewControl(TabAppearance.Normal))
            {
                // Send presets the result to -1, so a 1 with hidden headers and a 0 with shown
                // headers must each have been written while the message was handled.
                control.HideTabHeaders = true;
                Assert.Equal((IntPtr)1, control.Send(MessageID.TCM_ADJUSTRECT));

                control.HideTabHeaders = false;
                Assert.Equal(IntPtr.Zero, control.Send(MessageID.TCM_ADJUSTRECT));
            }
        }

        [Fact]
        public void AltMnemonicSelectsTheFirstTabThatHoldsIt()
        {
            using (ProbeTabControl control = (ProbeTabControl)NewControl(TabAppearance.Normal))
            {
                control.CreateControl();
                // 'z' is in no tab's text, so the mnemonic is not handled and the selection stays
                // on tab 0.
                Assert.False(control.Mnemonic('z'));
                Assert.Equal(0, control.SelectedIndex);

                // 'b' matches both Beta and Bravo, and the first of them, index 1, is selected.
                Assert.True(control.Mnemonic('b'));
                Assert.Equal(1, control.SelectedIndex);
            }
        }

        /// <summary>Opens the control's protected message and mnemonic handling to the tests.</summary>
        private class ProbeTabControl : GradientTabControl
        {
            /// <summary>
            /// Builds a message for the control's own handle, which reading Handle creates if
            /// needed, and runs it through WndProc directly.
            /// </summary>
            public IntPtr Send(int msg)
            {
                Message message = Message.Create(this.Handle, msg, IntPtr.Zero, IntPtr.Zero);
                // This preset result lets the returned value show whatever WndProc wrote.
                message.Result = (IntPtr)(-1);
                this.WndProc(ref message);
                return message.Result;
            }

            public bool Mnemonic(char charCode)
            {
                return this.ProcessMnemonic(charCode);
            }
        }
    }
}
