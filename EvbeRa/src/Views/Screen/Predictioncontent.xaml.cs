/*
 * Shows one page of prediction text from shared Globals state: the constructor takes the entry at
 * the given index in Globals.predictionlist, shows its head as subheading and page heading, adds
 * its body as a black 16-point label, and reveals a no-data panel when the body is null.
 */
using EvbeRa.Classes;
using CareerLib202x;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Predictioncontent : ContentView
    {
        public int Pagenumber;
        public string subhead;
        public string head;

        public Predictioncontent(int pagenumber)
        {
            Pagenumber = pagenumber;
            InitializeComponent();
           
            // Clearing first leaves the body label as the only child of StackData.
            StackData.Children.Clear();
            
            MYEHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;

            Label bodyLabel = new Label();

            bodyLabel.TextColor = Color.Black;
            bodyLabel.FontSize = 16;
            GetAllContent();
            // Pagenumber must be a valid index into Globals.predictionlist, or this lookup throws.
            PSubHead.Text = Globals.predictionlist[Pagenumber].Head;
            bodyLabel.Text = Globals.predictionlist[Pagenumber].body;
            UserName.Text = Globals.CurrentUserInfo.Name;
            PageHeading.Text = PSubHead.Text;
            StackData.Children.Add(bodyLabel);
            // The label is still added when body is null; the message is English only for the
            // exact name "English", and Hindi otherwise.
            if(Globals.predictionlist[Pagenumber].body == null)
            {
                NoDataGrid.IsVisible = true;
                if(Globals.CurrentLangName == "English")
                {
                    nodatalbl.Text = "There is no data";
                }
                else
                {
                    nodatalbl.Text = "डेटा उपलब्ध नहीं है";
                }
            }



        }

        public void GetAllContent()
        {


        }
    }
}
