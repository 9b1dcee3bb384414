namespace ThermoFisher.Xcalibur.InstStatusControls32.UIControls
{
    using System.ComponentModel;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Security.Permissions;

    /// <summary>
    /// An extension of a standard WinForms tab control that adds gradients.
    /// </summary>
    internal class GradientTabControl : TabControl
    {
        #region fields
        /// <summary>Remembers if we hid the tabs or not.</summary>
        private bool _hideTabHeaders;
        #endregion fields

        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public GradientTabControl()
            : base()
        {
            // Owner drawing lets DrawTab paint the headers instead of the system.
            DrawMode = TabDrawMode.OwnerDrawFixed; //get ready to draw colors

            // Suppress erase background so that our control will be flicker-free.
            this.SetStyle(ControlStyles.UserPaint, true);
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint and skips the
            // separate background erase, which together with double buffering avoids flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // ResizeRedraw repaints the whole control on resize, since the gradients depend on the
            // full size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #endregion public methods

        #region properties
        /// <summary>
        /// Gets or sets the gradient start.
        /// </summary>
        /// <value>The gradient start color.</value>
        public Color BackgroundGradientStart { get; set; }

        /// <summary>
        /// Gets or sets the gradient stop.
        /// </summary>
        /// <value>The gradient stop.</value>
        public Color BackgroundGradientStop { get; set; }

        /// <summary>
        /// Gets or sets the state of the linear gradient.
        /// </summary>
        /// <value>The state of the linear gradient mode.</value>
        public LinearGradientMode BackgroundLinearGradientMode { get; set; }

        /// <summary>
        /// Border drawn round the page area while the control is enabled; OnPaint defaults it to
        /// the system control color when left empty.
        /// </summary>
        public Color ControlBorderColor { get; set; }

        /// <summary>
        /// Gets the start color of the error gradient fill for a tab.
        /// </summary>
        /// <value>The error gradient start.</value>   
        public Color ErrorGradientStart { get; set; }

        /// <summary>
        /// Gets the end color of the error gradient fill for a tab.
        /// </summary>
        /// <value>The error gradient stop.</value>   
        public Color ErrorGradientStop { get; set; }

        /// <summary>
        /// Gets or sets the error gradient linear gradient mode.
        /// </summary>
        /// <value>The error linear gradient mode.</value>
        public LinearGradientMode ErrorLinearGradientMode { get; set; }

        /// <summary>
        /// Gets the color of the error text for error tabs.
        /// </summary>
        /// <value>The color of the error text.</value>
        public Color ErrorTextColor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not the tab headers are displayed.
        /// </summary>
        [DefaultValue(false)]
        public bool HideTabHeaders
        {
            get
            {
                return this._hideTabHeaders;
            }

            set
            {
                // Recreating the handle is costly, so it happens only when the value really
                // changes.
                if (this._hideTabHeaders != value)
                {
                    this._hideTabHeaders = value;
                    // Before the handle exists, the new value takes effect when the handle is
                    // first created; afterwards the native control must be rebuilt to recompute
                    // its layout.
                    if (this.IsHandleCreated)
                    {
                        this.RecreateHandle();
                    }
                }
            }
        }

        /// <summary>
        /// Border pen for the selected tab in the Normal appearance; OnPaint defaults it to the
        /// system text color when empty.
        /// </summary>
        public Color SelectedBorderColor { get; set; }

        /// <summary>
        /// Gets the start color of the selected gradient fill for a tab.
        /// </summary>
        /// <value>The selected gradient start.</value>   
        public Color SelectedGradientStart { get; set; }

        /// <summary>
        /// Gets the end color of the selected gradient fill for a tab.
        /// </summary>
        /// <value>The selected gradient stop.</value>   
        public Color SelectedGradientStop { get; set; }

        /// <summary>
        /// Gets or sets the state of the selected linear gradient.
        /// </summary>
        /// <value>The state of the selected linear gradient mode.</value>
        public LinearGradientMode SelectedLinearGradientMode { get; set; }

        /// <summary>
        /// Gets the color of the selected text for the selected tab.
        /// </summary>
        /// <value>The color of the selected text.</value>
        public Color SelectedTextColor { get; set; }

        /// <summary>
        /// Gets the show hotkey prefix.
        /// </summary>
        /// <value>The show hotkey prefix.</value> 
        public bool ShowHotkeyPrefix { get; set; }

        /// <summary>
        /// Gets the color of tab border.
        /// </summary>
        /// <value>The color of the tab border.</value>
        public Color TabBorderColor { get; set; }

        /// <summary>
        /// Gets the fore color of tab caption.
        /// </summary>
        /// <value>The color of the tab caption.</value> 
        public Color TabForeColor { get; set; }

        /// <summary>
        /// Gets the start color of the gradient fill for a tab.
        /// </summary>
        /// <value>The tab gradient start.</value>   
        public Color TabGradientStart { get; set; }

        /// <summary>
        /// Gets the end color of the gradient fill for a tab.
        /// </summary>
        /// <value>The tab gradient stop.</value>   
        public Color TabGradientStop { get; set; }

        /// <summary>
        /// Gets or sets the state of the tab linear gradient.
        /// </summary>
        /// <value>The state of the tab linear gradient mode.</value>
        public LinearGradientMode TabLinearGradientMode { get; set; }

        #endregion properties

        #region protected methods

        /// <summary>
        /// Draws the control with the gradients.
        /// </summary>
        /// <param name="g">The Graphics object to drawon.</param>
        public void DrawControl(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // A hidden control draws nothing, though the smoothing mode is already set on the
            // graphics.
            if (!this.Visible)
            {
                return;
            }

            Rectangle controlRect = this.ClientRectangle;
            // The page rectangle is widened by one pixel and by the 3D border size on each side so
            // the painted frame covers the native border.
            Rectangle tabRect = this.DisplayRectangle;
            tabRect.Y = tabRect.Y + 1;
            tabRect.Width = tabRect.Width + 1;
            int borderWidth = SystemInformation.Border3DSize.Width;
            tabRect.Inflate(borderWidth, borderWidth);

            RectangleF bgRect = new RectangleF(controlRect.X, controlRect.Y, controlRect.Width, controlRect.Height);

            // A zero or negative size would make the gradient brush constructor throw, so nothing
            // is drawn in that case, tabs included.
            if (tabRect.Width > 0 && tabRect.Height > 0)
            {
                LinearGradientBrush bgBrush = new LinearGradientBrush(tabRect, this.BackgroundGradientStart, this.BackgroundGradientStop, this.BackgroundLinearGradientMode);
                g.FillRectangle(bgBrush, bgRect);
                bgBrush.Dispose();
                Pen framePen = new Pen(this.BackgroundGradientStop);
                g.DrawRectangle(framePen, controlRect);
                framePen.Dispose();
                // Shrinking by two pixels keeps the inner frame inside the filled background.
                tabRect.Width = tabRect.Width - 2;
                tabRect.Height = tabRect.Height - 2;
                SolidBrush pageBrush = new SolidBrush(this.TabBorderColor);
                g.FillRectangle(pageBrush, tabRect);
                pageBrush.Dispose();
                if (this.Enabled)
                {
                    Pen borderPen = new Pen(this.ControlBorderColor);
                    g.DrawRectangle(borderPen, tabRect);
                    borderPen.Dispose();
                }
                else
                {
                    g.DrawRectangle(Pens.DimGray, tabRect);
                }

                // Tabs are drawn last so they sit on top of the background and page frame.
                for (int i = 0; i < this.TabCount; i++)
                {
                    this.DrawTab(g, this.TabPages[i], i);
                }
            }
        }

        /// <summary>
        /// Renders each Tab page with the alternate color styles.
        /// </summary>
        /// <param name="g">The Graphics object.</param>
        /// <param name="tabPage">The TabPage to render.</param>
        /// <param name="index">The index of the TabPage within the Tab control.</param>
        public void DrawTab(Graphics g, TabPage tabPage, int index)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.HotkeyPrefix = this.ShowHotkeyPrefix ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.Hide;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle tabRectCalc = this.GetTabRect(index); //calculate tab rectangle
            // GetTabRect returns an empty rectangle for tabs that are not laid out, such as when
            // headers are hidden.
            if (tabRectCalc.Width == 0 || tabRectCalc.Height == 0) //don't draw if nothing there
            {
                return;
            }

            RectangleF tabTextArea = this.GetTabRect(index); //tab text area used by tab control

            // remember what the selected tab index is from the owning Tab control
            bool selected = (SelectedIndex == index);

            // The one-pixel shift keeps the tab outline clear of the control edge.
            tabRectCalc.X = tabRectCalc.X + 1;
            tabRectCalc.Y = tabRectCalc.Y + 1;

            LinearGradientBrush backgroundBrush;

            if (this.Appearance == TabAppearance.Normal)
            {
                // Growing the tab two pixels up and down lets the selected tab overlap the page
                // frame.
                tabRectCalc.Inflate(0, 2);

                if (!selected)
                {
                    // adjust by one pixel the rect if this tab is not selected so that it looks "flat" like normal WinForms tabs
                    tabRectCalc.Y = tabRectCalc.Y + 1;
                    tabTextArea.Y = tabTextArea.Y + 1f;
                }

                tabRectCalc.Height -= 1;

                // The two 10x10 arcs form the rounded top corners, and the rest rectangle starts 5
                // pixels down to join their midpoints.
                Rectangle arc1 = new Rectangle(tabRectCalc.X, tabRectCalc.Y, 10, 10);
                Rectangle arc2 = new Rectangle((tabRectCalc.X + tabRectCalc.Width) - 10, tabRectCalc.Y, 10, 10);
                Rectangle restRect = new Rectangle(tabRectCalc.X, tabRectCalc.Y + 5, tabRectCalc.Width, (tabRectCalc.Y + tabRectCalc.Height) - 10);
                float curveSize = 90f;
                Pen borderPen;

                // An error state takes priority over selection, so a selected tab with an error
                // still paints in error colors.
                if ((tabPage is GradientTabPage) && (tabPage as GradientTabPage).ErrorOnPage)
                {
                    backgroundBrush = new LinearGradientBrush(tabRectCalc, this.ErrorGradientStart, this.ErrorGradientStop, this.ErrorLinearGradientMode);
                    borderPen = new Pen(this.ErrorGradientStop);
                    // Error and selected tabs extend two pixels lower so they merge with the page
                    // below.
                    restRect.Height = restRect.Height + 2;
                }
                else if (selected)
                {
                    backgroundBrush = new LinearGradientBrush(tabRectCalc, this.SelectedGradientStart, this.SelectedGradientStop, this.SelectedLinearGradientMode);
                    borderPen = new Pen(this.SelectedBorderColor);
                    restRect.Height = restRect.Height + 2;
                }
                else
                {
                    backgroundBrush = new LinearGradientBrush(tabRectCalc, this.TabGradientStart, this.TabGradientStop, this.TabLinearGradientMode);
                    borderPen = new Pen(this.TabBorderColor);
                }

                GraphicsPath backgroundPath = new GraphicsPath();
                backgroundPath.AddArc(arc1, 180, curveSize);
                backgroundPath.AddArc(arc2, 270, curveSize);
                backgroundPath.AddRectangle(restRect);
                backgroundPath.CloseAllFigures();

                if (this.Enabled)
                {
                    g.DrawPath(borderPen, backgroundPath);
                }
                else
                {
                    g.DrawPath(new Pen(Color.DimGray), backgroundPath);
                    g.DrawLine(new Pen(Color.DimGray), new Point(tabRectCalc.X, tabRectCalc.Height - tabRectCalc.Y + 1), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Height - tabRectCalc.Y + 1));
                }

                // The fill is drawn after the outline and covers its inner half.
                g.FillPath(backgroundBrush, backgroundPath);

                // Only unselected, error-free tabs get regular text here; error and selected text
                // is drawn bold at the end of the method.
                if (!((tabPage is GradientTabPage) && (tabPage as GradientTabPage).ErrorOnPage))
                {
                    if (!selected)
                    {
                        Font font = new Font(this.Font, FontStyle.Regular);
                        g.DrawString(tabPage.Text, font, new SolidBrush(this.TabForeColor), tabTextArea, sf);
                    }
                }
            }
            else if (this.Appearance == TabAppearance.Buttons)
            {
                // Button tabs are inset by two pixels horizontally and one vertically to leave a
                // gap between buttons.
                tabRectCalc = new Rectangle(tabRectCalc.X + 2, tabRectCalc.Y + 1, tabRectCalc.Width - 2, tabRectCalc.Height - 1);

                if (selected)
                {
                    // Doubling and halving the brightness of the stop color gives the highlight
                    // and shadow edges; values are clamped to 255, so bright colors give a white
                    // highlight.
                    HueSaturationBrightnessColor hueSaturationBrightnessColor = HueSaturationBrightnessColor.FromColor(this.SelectedGradientStop);
                    Color light = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness * 2.0f));
                    Color dark = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness / 2.0f));
                    backgroundBrush = new LinearGradientBrush(tabRectCalc, this.SelectedGradientStart, this.SelectedGradientStop, this.SelectedLinearGradientMode);
                    g.FillRectangle(backgroundBrush, tabRectCalc);
                    // For the selected button the light edge is at bottom and right and the dark
                    // edge at top and left, so it looks pressed in.
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height - 1), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height - 1));
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height - 1));
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y));
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height - 1));
                    // The selected button's text moves down one pixel to match the pressed look.
                    tabTextArea.Y = tabTextArea.Y + 1.0f;
                }
                else if (
                    (tabPage is GradientTabPage) &&
                    (tabPage as GradientTabPage).ErrorOnPage)
                {
                    HueSaturationBrightnessColor hueSaturationBrightnessColor = HueSaturationBrightnessColor.FromColor(this.ErrorGradientStop);
                    Color light = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness * 2.0f));
                    Color dark = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness / 2.0f));
                    backgroundBrush = new LinearGradientBrush(tabRectCalc, this.ErrorGradientStart, this.ErrorGradientStop, this.ErrorLinearGradientMode);
                    g.FillRectangle(backgroundBrush, tabRectCalc);
                    // Unpressed buttons reverse the edges: dark at bottom and right, light at top
                    // and left.
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height));
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height));
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y));
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height));
                }
                else
                {
                    HueSaturationBrightnessColor hueSaturationBrightnessColor = HueSaturationBrightnessColor.FromColor(this.TabGradientStop);
                    Color light = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness * 2.0f));
                    Color dark = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness / 2.0f));
                    backgroundBrush = new LinearGradientBrush(tabRectCalc, this.TabGradientStart, this.TabGradientStop, this.TabLinearGradientMode);
                    g.FillRectangle(backgroundBrush, tabRectCalc);
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height));
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height));
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y));
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height));
                }

                if (
                    (!(tabPage is GradientTabPage)) ||
                    (!(tabPage as GradientTabPage).ErrorOnPage))
                {
                    if (!selected)
                    {
                        Font font = new Font(this.Font, FontStyle.Regular);
                        g.DrawString(tabPage.Text, font, new SolidBrush(this.TabForeColor), tabTextArea, sf);
                    }
                }
            }
            else if (this.Appearance == TabAppearance.FlatButtons)
            {
                // A gray separator is drawn left of every flat button except the first.
                if (index > 0)
                {
                    g.DrawLine(
                        new Pen(new SolidBrush(Color.Gray)), 
                        new Point(tabRectCalc.X - 4, tabRectCalc.Y + 1), 
                        new Point(tabRectCalc.X - 4, tabRectCalc.Y + tabRectCalc.Height - 2));
                }

                tabRectCalc = new Rectangle(tabRectCalc.X + 2, tabRectCalc.Y + 1, tabRectCalc.Width - 2, tabRectCalc.Height - 1);

                if (selected)
                {
                    HueSaturationBrightnessColor hueSaturationBrightnessColor = HueSaturationBrightnessColor.FromColor(this.SelectedGradientStop);
                    Color light = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness * 2.0f));
                    Color dark = HueSaturationBrightnessColor.FromHueSaturationBrightness(new HueSaturationBrightnessColor(hueSaturationBrightnessColor.Hue, hueSaturationBrightnessColor.Saturation, hueSaturationBrightnessColor.Brightness / 2.0f));
                    backgroundBrush = new LinearGradientBrush(tabRectCalc, this.SelectedGradientStart, this.SelectedGradientStop, this.SelectedLinearGradientMode);
                    g.FillRectangle(backgroundBrush, tabRectCalc);
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height - 1), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height - 1));
                    g.DrawLine(new Pen(new SolidBrush(light)), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y + tabRectCalc.Height - 1));
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X + tabRectCalc.Width, tabRectCalc.Y));
                    g.DrawLine(new Pen(new SolidBrush(dark)), new Point(tabRectCalc.X, tabRectCalc.Y), new Point(tabRectCalc.X, tabRectCalc.Y + tabRectCalc.Height - 1));
                    tabTextArea.Y = tabTextArea.Y + 1.0f;
                }
                else
                {
                    // A transparent fill leaves unselected flat buttons showing the background.
                    g.FillRectangle(new SolidBrush(Color.Transparent), tabRectCalc);
                }

                if (
                    (!(tabPage is GradientTabPage)) ||
                    (!(tabPage as GradientTabPage).ErrorOnPage))
                {
                    if (!selected)
                    {
                        Font font = new Font(this.Font, FontStyle.Regular);
                        g.DrawString(tabPage.Text, font, new SolidBrush(this.TabForeColor), new RectangleF(tabTextArea.X, tabTextArea.Y + 1.0f, tabTextArea.Width, tabTextArea.Height), sf);
                    }
                }
            }

            // Error tabs always get bold error-colored text, whether selected or not.
            if (
                (tabPage is GradientTabPage) &&
                (tabPage as GradientTabPage).ErrorOnPage)
            {
                Font font = new Font(this.Font, FontStyle.Bold);
                g.DrawString(tabPage.Text, font, new SolidBrush(this.ErrorTextColor), tabTextArea, sf);
            }
            else
            {
                if (selected)
                {
                    Font font = new Font(this.Font, FontStyle.Bold);
                    // Selected text is shifted two pixels right in every appearance.
                    g.DrawString(tabPage.Text, font, new SolidBrush(this.SelectedTextColor), new RectangleF(tabTextArea.X + 2.0f, tabTextArea.Y, tabTextArea.Width, tabTextArea.Height), sf);
                }
            }
        }
        #endregion protected methods

        /// <summary>
        /// See inherited.
        /// </summary>
        /// <param name="e">See inherited.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.BackgroundGradientStart.IsEmpty)
            {
                this.BackgroundGradientStart = SystemColors.Control;
            }

            if (this.ControlBorderColor.IsEmpty)
            {
                this.ControlBorderColor = SystemColors.Control;
            }

            if (this.BackgroundGradientStop.IsEmpty)
            {
                this.BackgroundGradientStop = SystemColors.Control;
            }

            if (this.SelectedGradientStart.IsEmpty)
            {
                this.SelectedGradientStart = SystemColors.Control;
            }

            if (this.SelectedGradientStop.IsEmpty)
            {
                this.SelectedGradientStop = SystemColors.Control;
            }

            if (this.TabGradientStart.IsEmpty)
            {
                this.TabGradientStart = SystemColors.Control;
            }

            if (this.TabGradientStop.IsEmpty)
            {
                this.TabGradientStop = SystemColors.Control;
            }

            if (this.SelectedTextColor.IsEmpty)
            {
                this.SelectedTextColor = SystemColors.ControlText;
            }

            if (this.ForeColor.IsEmpty)
            {
                this.ForeColor = SystemColors.ControlText;
            }

            if (this.TabBorderColor.IsEmpty)
            {
                this.TabBorderColor = SystemColors.ControlText;
            }

            if (this.SelectedBorderColor.IsEmpty)
            {
                this.SelectedBorderColor = SystemColors.ControlText;
            }

            this.DrawControl(e.Graphics);
        }

        /// <summary>
        /// Selects a tab from the mnemonic.
        /// </summary>
        /// <param name="charCode">The character pressed with the Alt key to quickly navigate to the matching tab.</param>
        /// <returns>True, if the mnemonic key matches any of the tabs, otherwise false</returns>
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessMnemonic(char charCode)
        {
            // The first tab whose text has a matching mnemonic wins; tab order decides between
            // duplicates.
            foreach (TabPage page in this.TabPages)
            {
                if (Control.IsMnemonic(charCode, page.Text))
                {
                    this.SelectedTab = page;
                    // Focus moves to the tab strip so keyboard navigation continues from the
                    // chosen tab.
                    this.Focus();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Override the window procedure to send the appropriate WM_ADJUSTRECT messages when hiding the tab headers.
        /// </summary>
        /// <param name="m">Window message</param>
        protected override void WndProc(ref Message m)
        {
            // Returning 1 without calling the base leaves the adjust-rect reply unchanged, so the
            // page fills the whole control and the headers vanish; design mode keeps them visible
            // for editing.
            if (this.HideTabHeaders && m.Msg == MessageID.TCM_ADJUSTRECT && !this.DesignMode)
            {
                m.Result = (IntPtr)1;
            }
            else
            {
                base.WndProc(ref m);
            }            
        }
    }
}
