/*
 * Displays a popup with a heading and subheading passed to the constructor, copies them into the
 * XAML labels, and closes with animation when the close button is clicked.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Forms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertPopUp : PopupPage
    {
        /// <summary>
        /// Labels are set only once at construction, so later changes to these properties do not
        /// update the display.
        /// </summary>
        public string Heading { get; set; }
        public string SubHeading { get; set; }
        public AlertPopUp(string heading, string subHeading)
        {
            this.Heading = heading;
            this.SubHeading = subHeading;
            InitializeComponent();
            // Must run after InitializeComponent, which creates HeadingLbl and SubHeadingLbl.
            this.Bind();
        }
        private void Bind()
        {
            this.HeadingLbl.Text = this.Heading;
            this.SubHeadingLbl.Text = this.SubHeading;
        }
        private void Close_Clicked(object sender, EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
        }
    }
}
