namespace ThermoFisher.Xcalibur.InstStatusControls32.UIControls
{
    using System.Windows.Forms;

    /// <summary>
    /// An extended tab page with advanced colors.
    /// </summary>
    internal class GradientTabPage : TabPage
    {
        public GradientTabPage()
            : base()
        {
            this.ErrorOnPage = false;
        }

        /// <summary>
        /// When true, GradientTabControl paints this tab's header with the error colors and bold
        /// error text.
        /// </summary>
        public bool ErrorOnPage { get; set; }
    }
}
