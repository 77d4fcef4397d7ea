/*
 * Holds one language's interface texts in three levels, which the view models read as
 * Globals.InterfaceLangModel.Horoscope.P1 for their headings, button texts and row titles. Nothing
 * here computes or checks a value. Each level is a plain settable property with no default, so any
 * level or text that is never set stays null. Reading P1 through an unset Horoscope throws a
 * NullReferenceException.
 */
namespace EvbeRa.Models
{
    /// <summary>
    /// The interface texts of one language, as its interface file holds them:
    /// { "Horoscope": { "P1": { "AppName": "...", ... } } }.
    /// </summary>
    public class InterfaceLangModel
    {
        /// <summary>
        /// The single branch every screen reads its texts through, so the settings, language choice
        /// and birth details screens all depend on it being set.
        /// </summary>
        public HoroscopeTexts Horoscope { get; set; }

        public class HoroscopeTexts
        {
            /// <summary>
            /// The one page of texts: any text a screen shows must be a property here, since the
            /// view models read each by name from P1.
            /// </summary>
            public PageTexts P1 { get; set; }
        }

        public class PageTexts
        {
            /// <summary>
            /// Texts are kept in ordinal order of their names, capitals before lower case, so
            /// ChartStyle comes before ChartsAndCalculations.
            /// </summary>
            public string Action { get; set; }
            public string AppName { get; set; }
            public string Astrologin { get; set; }
            public string AstrologyBasics { get; set; }
            /// <summary>
            /// Heading of the birth details screen.
            /// </summary>
            public string BirthDetails { get; set; }
            public string BirthKundali { get; set; }
            public string BirthPlace { get; set; }
            public string BirthPlaceRequired { get; set; }
            public string CantDecide { get; set; }
            public string Careerhead { get; set; }
            public string ChangeLanguage { get; set; }
            /// <summary>
            /// Subheading of the settings screen, above the chart style choices.
            /// </summary>
            public string ChartStyle { get; set; }
            public string ChartsAndCalculations { get; set; }
            /// <summary>
            /// Heading of the language choice screen.
            /// </summary>
            public string ChooseLang { get; set; }
            public string ChoosePerson { get; set; }
            public string Close { get; set; }
            public string Date { get; set; }
            public string DateOfBirth { get; set; }
            public string DeleteUser { get; set; }
            public string Email { get; set; }
            public string EmailRequired { get; set; }
            public string EmailValid { get; set; }
            public string FacebookPage { get; set; }
            public string FeedbackEmpty { get; set; }
            public string FeedbackPlaceholder { get; set; }
            /// <summary>
            /// Shown as the gender when the profile's Gender flag is false; Male is shown when it
            /// is true.
            /// </summary>
            public string Female { get; set; }
            public string ForgotPassword { get; set; }
            public string ForgotPasswordPage { get; set; }
            public string Gender { get; set; }
            public string Home { get; set; }
            public string Later { get; set; }
            public string Latitude { get; set; }
            public string LikeSubheading { get; set; }
            public string Login { get; set; }
            public string Logout { get; set; }
            public string Longitude { get; set; }
            public string Male { get; set; }
            public string Name { get; set; }
            public string NameRequired { get; set; }
            public string No { get; set; }
            /// <summary>
            /// Name shown for the North Indian chart style in Settings, beside SouthIndian.
            /// </summary>
            public string NorthIndian { get; set; }
            public string Note { get; set; }
            public string ObralinWebsite { get; set; }
            public string OtherApps { get; set; }
            public string Password { get; set; }
            public string PasswordRequired { get; set; }
            public string PasswordValid { get; set; }
            public string PlanetaryPositions { get; set; }
            public string PleaseLogin { get; set; }
            public string Predictions { get; set; }
            public string RateSubheading { get; set; }
            public string RateUs { get; set; }
            public string RecoverPassword { get; set; }
            public string RecoverPasswordHeading { get; set; }
            public string RecoverPasswordSubheading { get; set; }
            public string SearchCity { get; set; }
            public string SearchUser { get; set; }
            public string SelectCity { get; set; }
            public string Send { get; set; }
            public string SendFeedback { get; set; }
            /// <summary>
            /// Heading of the settings screen.
            /// </summary>
            public string Settings { get; set; }
            public string ShareApplication { get; set; }
            public string SignIn { get; set; }
            public string SignInHeading { get; set; }
            public string SignInPage { get; set; }
            public string SignUp { get; set; }
            public string SignUpHeading { get; set; }
            public string SignUpPage { get; set; }
            public string SouthIndian { get; set; }
            /// <summary>
            /// Button text on both the settings and the language choice screens.
            /// </summary>
            public string Submit { get; set; }
            public string Sync { get; set; }
            public string SyncDetails { get; set; }
            public string TimeOfBirth { get; set; }
            public string TimeZone { get; set; }
            public string UpdateHeading { get; set; }
            public string UpdateNow { get; set; }
            public string UpdateSubheading { get; set; }
            public string Yes { get; set; }
            public string YouTubeChannel { get; set; }
        }
    }
}
