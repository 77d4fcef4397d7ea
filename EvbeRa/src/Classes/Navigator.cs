/*
 * Declares Navigator, whose two enums give fixed numeric ids to pages: one for the sidebar pages
 * and one for the prediction pages. The class holds no state, and its constructor does nothing.
 */
namespace EvbeRa.Classes
{
    public class Navigator
    {
        public Navigator()
        {
        }

        /// <summary>
        /// The values are explicit and not consecutive, 1 and 20, so code that converts these to or
        /// from numbers must use exactly those values.
        /// </summary>
        public enum SidebarPages
        { 
            AppSetting = 1,
            ChooseLanguage = 20
        }

        /// <summary>
        /// Numbered 1 through 38 without gaps, in declaration order; the blank lines only group the
        /// members and do not affect their values.
        /// </summary>
        public enum PredictionPages
        {
            BirthDetails = 1,

            Astrologybasic = 2,
            Birthkundali = 3,
            PlanetaryPositions = 4,
            

            yourcarrieraccordingtoastro = 5,
            Carrierrelatedyoga = 6,
            Dhanayoga = 7,
            Gajakesariyoga = 8,
            Yogaofbeingdoctor = 9,
            Yogaofsucess = 10,
            Influnceofascendant = 11,
            Influnceof10house = 12,
            Positionoflord = 13,
            InflunceofPosition = 14,
            InflunceofLordof10 = 15, 

            Yourinterestsandyou = 16,
            Positionofplanets = 17,
            Positionofsun = 18,
            PositionofMercury = 19,
            Positionofvenus = 20, 
            Positinofmars = 21,
            Positionofjupiter = 22,
            Positionofsaturn = 23,
            Positionofmoon = 24,
            Positionofrahu = 25,
            Positionofketu = 26,

            Yourrelationshipwithother = 27,
            Yourrelationwitcoworker = 28,
            Yourrelatinwithpeers = 29,
            YourrelationWithjunior=30,

            Youreducationandskill = 31,
            Yourworkplace = 32,
            SupportofLuck = 33,
            Posibilityofyouinbusiness = 34,
            astroRemidies = 35,
            GemstoneRemedies = 36,
            DonationRemidies = 37,
            MantraRemedies = 38

        }


    }

}
