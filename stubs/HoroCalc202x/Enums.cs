// Stands in for the maker's calculation library: the enumerations of HoroCalc202x.CalcManager.
namespace HoroCalc202x.CalcManager
{
    /// <summary>
    /// The bodies of a chart. The first name of each value is the one ToString gives; the others
    /// are the spellings the callers use for the same value.
    /// </summary>
    public enum PlanetEnu
    {
        Ascendant = 0, Asc = 0,
        Sun = 1, SURYA = 1,
        Mercury = 2, Mer = 2, BUDH = 2,
        Venus = 3, SHUKRA = 3,
        Mars = 4, MANGAL = 4,
        Jupiter = 5, GURU = 5,
        Saturn = 6, Sat = 6, SHANI = 6,
        Moon = 7, CHANDRA = 7,
        Rahu = 8, RAHU = 8,
        Ketu = 9, Kethu = 9, KETU = 9,
        Uranus = 10, Indra = 10,
        Neptune = 11, Varuna = 11,
        Pluto = 12, Rudra = 12
    }

    /// <summary>Houses 1 to 12, counted as whole signs from the ascendant's sign.</summary>
    public enum House
    {
        First = 1, FIRST_HOUSE = 1, Ascendant = 1,
        Second = 2, SECOND_HOUSE = 2,
        Third = 3, THIRD_HOUSE = 3, House3 = 3,
        Fourth = 4,
        Fifth = 5, FIFTH_HOUSE = 5,
        Sixth = 6, SIXTH_HOUSE = 6,
        Seventh = 7, SEVENTH_HOUSE = 7,
        Eighth = 8, EIGTH_HOUSE = 8,
        Ninth = 9, NANITH_HOUSE = 9, NINETH_HOUSE = 9,
        Tenth = 10, TENTH_HOUSE = 10, House10 = 10,
        Eleventh = 11, ELEVENTH_HOUSE = 11, House11 = 11,
        Twelfth = 12, TWELEFTH_HOUSE = 12, Twelveth = 12
    }

    public enum Sign
    {
        Aries = 1, Taurus, Gemini, Cancer, Leo, Virgo, Libra, Scorpio, Sagittarius, Capricorn, Aquarius, Pisces
    }

    /// <summary>The 27 lunar mansions of 13°20' each, from 0° of sidereal Aries.</summary>
    public enum NakshatraEnu
    {
        Ashwini = 1, Bharani, Krittika, Rohini, Mrigashira, Ardra, Punarvasu, Pushya, Ashlesha,
        Magha, PurvaPhalguni, UttaraPhalguni, Hasta, Chitra, Swati, Vishakha, Anuradha, Jyeshtha,
        Mula, PurvaAshadha, UttaraAshadha, Shravana, Dhanishta, Shatabhisha, PurvaBhadrapada, UttaraBhadrapada, Revati
    }

    /// <summary>The divisional charts; the value is the number of parts a sign is divided into.</summary>
    public enum Shodashvarga
    {
        DasamsaD10 = 10
    }

    public enum AyanamshName
    {
        Lahiri
    }

    public enum CalculationMode
    {
        Lahiri
    }

    public enum DirRetro
    {
        Direct, Retro
    }

    public enum PlanetPlacementState
    {
        Normal, Exalted, Debilitated, OwnSign
    }

    /// <summary>The fixed significators: the relation each of the seven planets signifies.</summary>
    public enum SthiraKaraka
    {
        None, Father, Mother, YoungerSiblings, MaternalRelatives, Children, Spouse, ElderSiblings
    }
}
