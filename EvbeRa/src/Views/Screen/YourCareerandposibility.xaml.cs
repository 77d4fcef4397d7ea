/*
 * Builds a view whose header labels show global interface-language text and the current user's
 * name, then fills StackData with one black 16-point label holding the career introduction text.
 */
namespace EvbeRa.Views.Screen {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class YourCareerandposibility : global::Xamarin.Forms.ContentView {
        
        public YourCareerandposibility() {
            this.InitializeComponent();
            // Clearing StackData first makes the intro label its only child, dropping any children
            // the XAML created.
            this.StackData.Children.Clear();
            this.MYEHead.Text = global::EvbeRa.Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName;
            this.UserName.Text = global::EvbeRa.Classes.Globals.CurrentUserInfo.Name;
            this.PSubHead.Text = global::EvbeRa.Classes.Globals.InterfaceLangModel.Horoscope.P1.Careerhead;
            // PageHeading copies the career heading from PSubHead, so both show the same text.
            this.PageHeading.Text = this.PSubHead.Text;
            global::Xamarin.Forms.Label Labeltitle = new global::Xamarin.Forms.Label();
            Labeltitle.TextColor = Color.Black;
            Labeltitle.FontSize = 16;
            Labeltitle.Text = EvbeRa.Classes.Language.GetValue(EvbeRa.Classes.Language.AstroTopic.Caryear, "INTRO", "CAREER");
            this.StackData.Children.Add(Labeltitle);           
            this.UserName.Text = global::EvbeRa.Classes.Globals.CurrentUserInfo.Name;
        }
    }
}
