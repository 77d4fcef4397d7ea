/*
 * Career reads an aptitude table from an XML resource embedded in the assembly, once per instance.
 * It answers lookups by category and head by parsing the stored text into an Aptitude struct of
 * integer scores, and AddAptitudes sums two such structs field by field so several lookups can be
 * combined. The nested Yogas class holds a BasicAstroFactors instance and exposes each chart
 * combination as a bool property that reruns its test on every read. GetApplicableYogas reads a
 * fixed list of those property names through reflection and returns the ones that are true. Yogas
 * uses none of Career's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Reflection;
using System.IO;
using HoroCalc202x.CalcManager;
using System.Linq.Expressions;

namespace CareerLib202x
{
    /// <summary>
    /// The constructor parses the resource and keeps the document for every later lookup, so a
    /// missing or malformed resource fails at construction rather than at lookup time.
    /// </summary>
    public class Career
    {

        /// <summary>
        /// GetAptitudeScore expects a root named aptitude, one child per lower-case category and
        /// one grandchild per lower-case head whose text holds the score pairs.
        /// </summary>
        private XDocument xapti;

        public Career()
        {
            // GetManifestResourceStream returns null when no resource carries exactly this
            // manifest name, and the StreamReader constructor then throws ArgumentNullException.
            // XDocument.Load reads the whole content before the using block disposes the reader,
            // so nothing later depends on the stream.
            using (TextReader textReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("CareerLib202x.aptitude.xml")))
                this.xapti = XDocument.Load(textReader);
        }

        /// <summary>
        /// Both arguments are lower-cased before the lookup, so element names in the XML must be
        /// lower-case to match; the path is root, then category, then head.
        /// </summary>
        public Aptitude GetAptitudeScore(string category, string head)
        {

            // Only a missing head is tolerated. If the category element is absent, Element returns
            // null and the chained Element call throws NullReferenceException, and a null category
            // or head throws at ToLower.
            XElement element = xapti.Element("aptitude").Element(category.ToLower()).Element(head.ToLower());
            // A missing head leaves this text empty, so the IsNullOrEmpty guard in ParseAptitude
            // skips parsing and every score comes back as the default zero.
            String scoretext = "";
            if (element != null)
            {
                // Value joins the text of all descendant nodes, so any child elements under a head
                // would be merged into one string before parsing.
                scoretext = element.Value;
            }

            return ParseAptitude(scoretext);
        }

        /// <summary>
        /// The text is a comma-separated list of pairs, each a key and an integer joined by '='.
        /// For example "abrd=2,succ=-1" yields Abroad 2 and Success -1 and leaves every other score
        /// at zero.
        /// </summary>
        private Aptitude ParseAptitude(string score)
        {

            // Aptitude is a struct, so this local starts with all scores at zero and is returned
            // by value; each caller gets its own copy.
            Aptitude apt = new Aptitude();

            if (!String.IsNullOrEmpty(score))
            {
                // Nothing is trimmed. In "abrd=2, succ=1" the second key is " succ", which matches
                // no case and is dropped silently, while Convert.ToInt32 still accepts spaces
                // around the number. A trailing comma produces one more empty pair.
                String[] pairs = score.Split(',');
                foreach (String pair in pairs)
                {
                    // A pair without '=' (including the empty pair after a trailing comma) gives a
                    // one-element array, so reading index 1 on the next line throws
                    // IndexOutOfRangeException. Any parts after a second '=' are ignored.
                    String[] keyAndValue = pair.Split('=');
                    // The number is converted before the key is checked, so even a pair with an
                    // unknown key must carry a valid integer, or FormatException aborts the whole
                    // parse.
                    int p = Convert.ToInt32(keyAndValue[1]);
                    // Keys are compared case-sensitively with the abbreviations below, and an
                    // unknown key is skipped without error.
                    switch (keyAndValue[0])
                    {
                        // Every case adds rather than assigns, so a repeated key accumulates:
                        // "job=2,job=3" gives Job 5.
                        case "natv":
                            apt.NativePlace = apt.NativePlace + p;
                            break;
                        case "abrd":
                            apt.Abroad = apt.Abroad + p;
                            break;
                        case "astnt":
                            apt.Assistant = apt.Assistant + p;
                            break;
                        case "mgmt":
                            apt.Management = apt.Management + p;
                            break;
                        case "bsns":
                            apt.Business = apt.Business + p;
                            break;
                        case "succ":
                            apt.Success = apt.Success + p;
                            break;
                        case "scnc":
                            apt.Science = apt.Science + p;
                            break;
                        case "arts":
                            apt.Arts = apt.Arts + p;
                            break;
                        case "mdia":
                            apt.Media = apt.Media + p;
                            break;
                        case "job":
                            apt.Job = apt.Job + p;
                            break;
                        case "sprt":
                            apt.Sports = apt.Sports + p;
                            break;
                        case "engg":
                            apt.Engineering = apt.Engineering + p;
                            break;
                        case "crft":
                            apt.Craft = apt.Craft + p;
                            break;
                        case "medi":
                            apt.Medical = apt.Medical + p;
                            break;
                        case "educ":
                            apt.Education = apt.Education + p;
                            break;
                        case "comm":
                            apt.Commerce = apt.Commerce + p;
                            break;
                        case "army":
                            apt.Army = apt.Army + p;
                            break;
                    }
                }
            }

            return apt;
        }

        /// <summary>
        /// Each result field is the sum of the matching fields of the two arguments. Because
        /// structs are passed by value, neither argument is changed, and callers can fold many
        /// lookups together. For example, NativePlace 2 and 3 give 5.
        /// </summary>
        public Aptitude AddAptitudes(Aptitude apt1, Aptitude apt2)
        {
            // A score added to Aptitude must also be added here and to the ParseAptitude switch;
            // otherwise it is dropped from sums or never filled from the XML.
            return new Aptitude()
            {
                Abroad = apt1.Abroad + apt2.Abroad,
                Arts = apt1.Arts + apt2.Arts,
                Assistant = apt1.Assistant + apt2.Assistant,
                Business = apt1.Business + apt2.Business,
                Commerce = apt1.Commerce + apt2.Commerce,
                Craft = apt1.Craft + apt2.Craft,
                Education = apt1.Education + apt2.Education,
                Engineering = apt1.Engineering + apt2.Engineering,
                Job = apt1.Job + apt2.Job,
                Management = apt1.Management + apt2.Management,
                Media = apt1.Media + apt2.Media,
                Medical = apt1.Medical + apt2.Medical,
                NativePlace = apt1.NativePlace + apt2.NativePlace,
                Science = apt1.Science + apt2.Science,
                Sports = apt1.Sports + apt2.Sports,
                Success = apt1.Success + apt2.Success,
                Army = apt1.Army + apt2.Army,
            };
        }


        /// <summary>
        /// The struct holds seventeen independent integer scores with no bounds. Negative values
        /// from the XML are kept as they are, and the default value has every score at zero.
        /// </summary>
        public struct Aptitude
        {
            public int NativePlace { get; set; }
            public int Abroad { get; set; }
            public int Assistant { get; set; }
            public int Management { get; set; }
            public int Business { get; set; }
            public int Success { get; set; }
            public int Science { get; set; }
            public int Arts { get; set; }
            public int Media { get; set; }
            public int Job { get; set; }
            public int Sports { get; set; }
            public int Engineering { get; set; }
            public int Craft { get; set; }
            public int Medical { get; set; }
            public int Education { get; set; }
            public int Commerce { get; set; }
            public int Army { get; set; }
        }

        /// <summary>
        /// The properties are computed on each read and never cached, so results follow the current
        /// state of the BasicAstroFactors instance, and every read repeats all of its queries.
        /// </summary>
        public class Yogas
        {
            /// <summary>
            /// This is the only source of chart data for every test. It is set once in the
            /// constructor and not checked for null there, so with a null argument the first
            /// property read throws NullReferenceException.
            /// </summary>
            private BasicAstroFactors Basics;

            public Yogas(BasicAstroFactors basics)
            {
                this.Basics = basics;
            }

            /// <summary>
            /// True when the FIRST_HOUSE lord sits in SIXTH_HOUSE and the TENTH_HOUSE lord sits in
            /// EIGTH_HOUSE. Many tests below follow this pattern: GetHouseLord finds the ruling
            /// planet, and GetPlanetHouse reports where that planet is placed.
            /// </summary>
            public bool DIFFICULTSUCCESS1
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.FIRST_HOUSE)) == House.SIXTH_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.TENTH_HOUSE)) == House.EIGTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Both the NANITH_HOUSE lord and RAHU must be placed in TENTH_HOUSE.
            /// </summary>
            public bool VIDESHSEVA
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.NANITH_HOUSE)) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.RAHU) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Both the ELEVENTH_HOUSE and SECOND_HOUSE lords must be placed in SECOND_HOUSE. When
            /// one planet rules both houses, a single placement satisfies both checks.
            /// </summary>
            public bool DHANYOGA6
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.ELEVENTH_HOUSE)) == House.SECOND_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.SECOND_HOUSE)) == House.SECOND_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is a mutual sign test: the SECOND_HOUSE lord must stand in a sign owned by the
            /// FIFTH_HOUSE lord, and the FIFTH_HOUSE lord must stand in a sign owned by the
            /// SECOND_HOUSE lord. Both halves are required. When one planet rules both houses, the
            /// test reduces to that planet standing in one of its own signs.
            /// </summary>
            public bool DHANYOGA4
            {
                get
                {
                    var secondLordOwnSigns = Basics.GetPlanetOwnSigns(Basics.GetHouseLord(House.SECOND_HOUSE));
                    var fifthLordOwnSigns = Basics.GetPlanetOwnSigns(Basics.GetHouseLord(House.FIFTH_HOUSE));
                    var secondLordSign = Basics.GetPlanetSign(Basics.GetHouseLord(House.SECOND_HOUSE));
                    var fifthLordSign = Basics.GetPlanetSign(Basics.GetHouseLord(House.FIFTH_HOUSE));
                    if (fifthLordOwnSigns.Contains(secondLordSign) && secondLordOwnSigns.Contains(fifthLordSign))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The ELEVENTH_HOUSE lord must be in SECOND_HOUSE and GURU in TENTH_HOUSE; the second
            /// check tests GURU directly, not a house lord.
            /// </summary>
            public bool DHANYOGA3
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.ELEVENTH_HOUSE)) == House.SECOND_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.GURU) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This uses the planet-and-house overload of IsPlanetAspecting and asks whether the
            /// SECOND_HOUSE lord aspects SECOND_HOUSE itself.
            /// </summary>
            public bool DHANYOGA2
            {
                get
                {
                    if (Basics.IsPlanetAspecting(Basics.GetHouseLord(House.SECOND_HOUSE), House.SECOND_HOUSE))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The SECOND_HOUSE lord must be in SECOND_HOUSE and the ELEVENTH_HOUSE lord in
            /// FIFTH_HOUSE. It shares its first lord with DHANYOGA6 but needs a different placement
            /// for the ELEVENTH_HOUSE lord.
            /// </summary>
            public bool DHANYOGA1
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.SECOND_HOUSE)) == House.SECOND_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.ELEVENTH_HOUSE)) == House.FIFTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The ELEVENTH_HOUSE lord must be in THIRD_HOUSE and the TENTH_HOUSE lord in
            /// ELEVENTH_HOUSE.
            /// </summary>
            public bool DIFFICULTSUCCESS2
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.ELEVENTH_HOUSE)) == House.THIRD_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.TENTH_HOUSE)) == House.ELEVENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Needs GURU to pass IsPlanetInKendra and to have a strength above 1. A strength of
            /// exactly 1 fails even when the placement matches.
            /// </summary>
            public bool HANSA
            {
                get
                {
                    if (Basics.IsPlanetInKendra(PlanetEnu.GURU) && Basics.GetPlanetStrength(PlanetEnu.GURU) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is a single check: the NANITH_HOUSE lord placed in THIRD_HOUSE.
            /// </summary>
            public bool VIDESHSUCCESS
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.NANITH_HOUSE)) == House.THIRD_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The lord is compared with SHANI by identity, not by placement, so SHANI must both
            /// rule NANITH_HOUSE and sit in TENTH_HOUSE.
            /// </summary>
            public bool LEGAL
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.SHANI) == House.TENTH_HOUSE
                        && Basics.GetHouseLord(House.NANITH_HOUSE) == PlanetEnu.SHANI)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is a single check, and it is also the second half of DIFFICULTSUCCESS1, so
            /// every chart that matches that property matches this one too.
            /// </summary>
            public bool NISHKRIYATA
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.TENTH_HOUSE)) == House.EIGTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The whole decision is left to IsPlanetInTrikha for the SECOND_HOUSE lord.
            /// </summary>
            public bool DHANHANI
            {
                get
                {
                    PlanetEnu planet = Basics.GetHouseLord(House.SECOND_HOUSE);

                    if (Basics.IsPlanetInTrikha(planet))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The two equalities are chained through SHANI, so SURYA, SHANI and RAHU must all
            /// share one sign. Signs are compared here, not houses.
            /// </summary>
            public bool ANIYAMIT
            {
                get
                {
                    if (Basics.GetPlanetSign(PlanetEnu.SURYA) == Basics.GetPlanetSign(PlanetEnu.SHANI) && Basics.GetPlanetSign(PlanetEnu.SHANI) == Basics.GetPlanetSign(PlanetEnu.RAHU))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This uses the planet-to-planet overload of IsPlanetAspecting with SURYA first and
            /// SHANI second, and only that argument order is tested.
            /// </summary>
            public bool NISHTHAVAN
            {
                get
                {
                    if (Basics.IsPlanetAspecting(PlanetEnu.SURYA, PlanetEnu.SHANI))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// CHANDRA and SHANI must share a sign; houses are not consulted.
            /// </summary>
            public bool NIRASHA
            {
                get
                {
                    if (Basics.GetPlanetSign(PlanetEnu.CHANDRA) == Basics.GetPlanetSign(PlanetEnu.SHANI))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// BUDH and SHANI must both be placed in TENTH_HOUSE.
            /// </summary>
            public bool PRAKASHAK
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.TENTH_HOUSE && Basics.GetPlanetHouse(PlanetEnu.SHANI) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// All three conditions must hold: the TWELEFTH_HOUSE lord in ELEVENTH_HOUSE, and
            /// MANGAL and SHANI both in TENTH_HOUSE.
            /// </summary>
            public bool ANIDRA
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.TWELEFTH_HOUSE)) == House.ELEVENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.MANGAL) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SHANI) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The SECOND_HOUSE and TENTH_HOUSE lords must share a sign. If one planet rules both
            /// houses, the comparison is with itself and the result is true.
            /// </summary>
            public bool KARMDHANPRAPTI
            {
                get
                {
                    if (Basics.GetPlanetSign(Basics.GetHouseLord(House.SECOND_HOUSE)) == Basics.GetPlanetSign(Basics.GetHouseLord(House.TENTH_HOUSE)))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// SURYA must be in TENTH_HOUSE, and IsPlanetExalted must hold for the TENTH_HOUSE
            /// lord, which may be SURYA itself.
            /// </summary>
            public bool DRIDHNISHCHAYI
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.SURYA) == House.TENTH_HOUSE
                        && Basics.IsPlanetExalted(Basics.GetHouseLord(House.TENTH_HOUSE)))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Three conditions: a sign count of 11, RAHU in EIGTH_HOUSE, and RAHU aspecting SURYA
            /// through the planet-to-planet overload.
            /// </summary>
            public bool SENIORFIGHTER
            {
                get
                {
                    var seventhLordSign = Basics.GetPlanetSign(Basics.GetHouseLord(House.SEVENTH_HOUSE));
                    var suryaSign = Basics.GetPlanetSign(PlanetEnu.SURYA);
                    // This counts SURYA's sign from the SEVENTH_HOUSE lord's sign inclusively,
                    // wrapping by 12, so a shared sign gives 1. For example, a lord in sign 5 and
                    // SURYA in sign 3 give 3 + 12 - 5 + 1 = 11; a lord in 2 and SURYA in 12 give
                    // 12 - 2 + 1 = 11.
                    var dif = suryaSign >= seventhLordSign ? suryaSign - seventhLordSign + 1 : suryaSign + 12 - seventhLordSign + 1;
                    if (dif == 11
                        && Basics.GetPlanetHouse(PlanetEnu.RAHU) == House.EIGTH_HOUSE
                        && Basics.IsPlanetAspecting(PlanetEnu.RAHU, PlanetEnu.SURYA))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is the same pattern as HANSA for MANGAL: strength above 1 and IsPlanetInKendra,
            /// with both required.
            /// </summary>
            public bool RUCHAK
            {
                get
                {
                    if (Basics.GetPlanetStrength(PlanetEnu.MANGAL) > 1 && Basics.IsPlanetInKendra(PlanetEnu.MANGAL))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// KETU must have a strength above 1 and be placed in SECOND_HOUSE.
            /// </summary>
            public bool DHANYOGA8
            {
                get
                {
                    if (Basics.GetPlanetStrength(PlanetEnu.KETU) > 1 && Basics.GetPlanetHouse(PlanetEnu.KETU) == House.SECOND_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is a mutual sign test between the FIRST_HOUSE and SECOND_HOUSE lords: each must
            /// stand in a sign the other owns, and both halves are required.
            /// </summary>
            public bool DHANYOGA9
            {
                get
                {
                    var secondLordOwnSigns = Basics.GetPlanetOwnSigns(Basics.GetHouseLord(House.SECOND_HOUSE));
                    var firstLordOwnSigns = Basics.GetPlanetOwnSigns(Basics.GetHouseLord(House.FIRST_HOUSE));
                    var secondLordSign = Basics.GetPlanetSign(Basics.GetHouseLord(House.SECOND_HOUSE));
                    var firstLordSign = Basics.GetPlanetSign(Basics.GetHouseLord(House.FIRST_HOUSE));
                    if (firstLordOwnSigns.Contains(secondLordSign) && secondLordOwnSigns.Contains(firstLordSign))
                    {
                        return true;
                    }
                    return false;
                }
            }

            public bool DHANYOGA10
            {
                get
                {
                    var secondLordOwnSigns = Basics.GetPlanetOwnSigns(Basics.GetHouseLord(House.SECOND_HOUSE));
                    var firstLordOwnSigns = Basics.GetPlanetOwnSigns(Basics.GetHouseLord(House.FIRST_HOUSE));
                    var secondLordSign = Basics.GetPlanetSign(Basics.GetHouseLord(House.SECOND_HOUSE));
                    var firstLordSign = Basics.GetPlanetSign(Basics.GetHouseLord(House.FIRST_HOUSE));
                    if (firstLordOwnSigns.Contains(secondLordSign) && secondLordOwnSigns.Contains(firstLordSign))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// True when CHANDRA's sign counted from GURU's is 1, 4, 7 or 10.
            /// </summary>
            public bool GAJAKESARI
            {
                get
                {
                    var chandraRasi = Basics.GetPlanetSign(PlanetEnu.CHANDRA);
                    var guruRasi = Basics.GetPlanetSign(PlanetEnu.GURU);
                    // The >= makes a shared sign count as 1. For example, GURU in 2 and CHANDRA in
                    // 5 give 5 - 2 + 1 = 4, which is true; GURU in 11 and CHANDRA in 3 give 3 + 12
                    // - 11 + 1 = 5, which is false.
                    var dif = chandraRasi >= guruRasi ? chandraRasi - guruRasi + 1 : chandraRasi + 12 - guruRasi + 1;
                    switch (dif)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10: return true;
                        default: return false;
                    }
                }
            }

            /// <summary>
            /// This tests the TENTH_HOUSE placement directly rather than IsPlanetInKendra, together
            /// with a SHANI strength above 1.
            /// </summary>
            public bool SHASHA
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.SHANI) == House.TENTH_HOUSE
                        && Basics.GetPlanetStrength(PlanetEnu.SHANI) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The THIRD_HOUSE and FIRST_HOUSE lords must both be placed in TENTH_HOUSE.
            /// </summary>
            public bool COMPUTER1
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.THIRD_HOUSE)) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.FIRST_HOUSE)) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Five conditions joined by &amp;&amp;, evaluated left to right and stopping at the
            /// first false one. SHUKRA must rule TENTH_HOUSE, sit there and be exalted, and GURU
            /// must sit in TWELEFTH_HOUSE in its own sign.
            /// </summary>
            public bool COMPUTER2
            {
                get
                {
                    if (Basics.GetHouseLord(House.TENTH_HOUSE) == PlanetEnu.SHUKRA
                        && Basics.GetPlanetHouse(PlanetEnu.SHUKRA) == House.TENTH_HOUSE
                        && Basics.IsPlanetExalted(PlanetEnu.SHUKRA)
                        && Basics.GetPlanetHouse(PlanetEnu.GURU) == House.TWELEFTH_HOUSE
                        && Basics.IsPlanetInOwnSign(PlanetEnu.GURU))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// BUDH must rule THIRD_HOUSE, and BUDH, MANGAL and SURYA must all be placed in
            /// TWELEFTH_HOUSE.
            /// </summary>
            public bool COMPUTER3
            {
                get
                {
                    if (Basics.GetHouseLord(House.THIRD_HOUSE) == PlanetEnu.BUDH
                        && Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.TWELEFTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.MANGAL) == House.TWELEFTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SURYA) == House.TWELEFTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// MANGAL must rule FIRST_HOUSE, and MANGAL and SHANI must both sit in NINETH_HOUSE.
            /// </summary>
            public bool BANKER1
            {
                get
                {
                    if (Basics.GetHouseLord(House.FIRST_HOUSE) == PlanetEnu.MANGAL
                        && Basics.GetPlanetHouse(PlanetEnu.MANGAL) == House.NINETH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SHANI) == House.NINETH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// BUDH must rule TENTH_HOUSE, and BUDH and SURYA must share a house. Houses are
            /// compared, not signs, and the house itself can be any one.
            /// </summary>
            public bool BANKER2
            {
                get
                {
                    if (Basics.GetHouseLord(House.TENTH_HOUSE) == PlanetEnu.BUDH
                        && Basics.GetPlanetHouse(PlanetEnu.BUDH) == Basics.GetPlanetHouse(PlanetEnu.SURYA))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Gated on the NANITH_HOUSE lord having a strength above 1; the sign counts run only
            /// after that gate passes.
            /// </summary>
            public bool BHERI
            {
                get
                {
                    if (Basics.GetPlanetStrength(Basics.GetHouseLord(House.NANITH_HOUSE)) > 1)
                    {
                        var lagnaLordRasi = Basics.GetPlanetSign(Basics.GetHouseLord(House.FIRST_HOUSE));
                        var shukraRasi = Basics.GetPlanetSign(PlanetEnu.SHUKRA);
                        var guruRasi = Basics.GetPlanetSign(PlanetEnu.GURU);
                        // dif counts the FIRST_HOUSE lord's sign from SHUKRA's, and dif2 counts
                        // SHUKRA's sign from GURU's, both inclusive, with a shared sign giving 1.
                        // For example, GURU in 4, SHUKRA in 7 and the lord in 1 give dif2 = 7 - 4
                        // + 1 = 4 and dif = 1 + 12 - 7 + 1 = 7, so both counts pass.
                        var dif = lagnaLordRasi >= shukraRasi ? lagnaLordRasi - shukraRasi + 1 : lagnaLordRasi + 12 - shukraRasi + 1;
                        var dif2 = shukraRasi >= guruRasi ? shukraRasi - guruRasi + 1 : shukraRasi + 12 - guruRasi + 1;
                        List<int> quadrantCounts = new List<int> { 1, 4, 7, 10 };
                        if (quadrantCounts.Contains(dif) && quadrantCounts.Contains(dif2))
                            return true;
                        return false;
                    }
                    return false;
                }
            }

            /// <summary>
            /// GURU, SHUKRA and BUDH must all be placed in FIRST_HOUSE.
            /// </summary>
            public bool SARASWATI
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.GURU) == House.FIRST_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SHUKRA) == House.FIRST_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.FIRST_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Gated on the FIRST_HOUSE lord having a strength above 1.
            /// </summary>
            public bool SHANKH
            {
                get
                {
                    if (Basics.GetPlanetStrength(Basics.GetHouseLord(House.FIRST_HOUSE)) > 1)
                    {
                        var fifthLordRasi = Basics.GetPlanetSign(Basics.GetHouseLord(House.FIFTH_HOUSE));
                        var sixthLordRasi = Basics.GetPlanetSign(Basics.GetHouseLord(House.SIXTH_HOUSE));
                        // This counts the FIFTH_HOUSE lord's sign from the SIXTH_HOUSE lord's sign
                        // inclusively. For example, the sixth lord in 9 and the fifth lord in 6
                        // give 6 + 12 - 9 + 1 = 10, which passes.
                        var kendraRasi = fifthLordRasi >= sixthLordRasi ? fifthLordRasi - sixthLordRasi + 1 : fifthLordRasi + 12 - sixthLordRasi + 1;
                        List<int> quadrantCounts = new List<int> { 1, 4, 7, 10 };
                        if (quadrantCounts.Contains(kendraRasi))
                            return true;
                        return false;
                    }
                    return false;
                }
            }

            public bool BUDH
            {
                get
                {
                    // Before any sign arithmetic, GURU must be in FIRST_HOUSE, CHANDRA must pass
                    // IsPlanetInKendra, and MANGAL, SURYA and BUDH must share one house.
                    if (Basics.GetPlanetHouse(PlanetEnu.GURU) == House.FIRST_HOUSE
                        && Basics.IsPlanetInKendra(PlanetEnu.CHANDRA)
                        && Basics.GetPlanetHouse(PlanetEnu.MANGAL) == Basics.GetPlanetHouse(PlanetEnu.SURYA)
                        && Basics.GetPlanetHouse(PlanetEnu.SURYA) == Basics.GetPlanetHouse(PlanetEnu.BUDH))
                    {
                        var rahuRasi = (int)Basics.GetPlanetSign(PlanetEnu.RAHU);
                        var mangalRasi = (int)Basics.GetPlanetSign(PlanetEnu.MANGAL);
                        var chandraRasi = (int)Basics.GetPlanetSign(PlanetEnu.CHANDRA);
                        // The strict '>' means that equal signs give 13 instead of 1. Counts
                        // therefore run from 2 to 13: 2 means Rahu is in the sign right after
                        // Chandra's, and 3 means Mangal is in the third sign from Rahu's.
                        var dif = rahuRasi > chandraRasi ? rahuRasi - chandraRasi + 1 : rahuRasi + 12 - chandraRasi + 1;
                        // For example, CHANDRA in 12, RAHU in 1 and MANGAL in 3 give dif = 1 + 12
                        // - 12 + 1 = 2 and dif2 = 3 - 1 + 1 = 3, so the test is true.
                        var dif2 = mangalRasi > rahuRasi ? mangalRasi - rahuRasi + 1 : mangalRasi + 12 - rahuRasi + 1;
                        if (dif == 2 && dif2 == 3)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is the same pattern as HANSA for BUDH: strength above 1 and IsPlanetInKendra,
            /// with both required.
            /// </summary>
            public bool BHADRA
            {

                get
                {
                    if (Basics.GetPlanetStrength(PlanetEnu.BUDH) > 1 && Basics.IsPlanetInKendra(PlanetEnu.BUDH))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The TWELEFTH_HOUSE lord must be in ELEVENTH_HOUSE and the ELEVENTH_HOUSE lord in
            /// SIXTH_HOUSE.
            /// </summary>
            public bool DHANHANI3
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.TWELEFTH_HOUSE)) == House.ELEVENTH_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.ELEVENTH_HOUSE)) == House.SIXTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is the DHANYOGA2 aspect test plus GURU in ELEVENTH_HOUSE, so any chart that
            /// matches this property also matches DHANYOGA2.
            /// </summary>
            public bool DHANYOGA7
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.GURU) == House.ELEVENTH_HOUSE
                        && Basics.IsPlanetAspecting(Basics.GetHouseLord(House.SECOND_HOUSE), House.SECOND_HOUSE))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The FIRST_HOUSE lord must pass IsPlanetInKendra, and the SECOND_HOUSE and
            /// NANITH_HOUSE lords must sit in NINETH_HOUSE and SECOND_HOUSE respectively.
            /// </summary>
            public bool KHADAG
            {
                get
                {
                    if (Basics.IsPlanetInKendra(Basics.GetHouseLord(House.FIRST_HOUSE))
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.SECOND_HOUSE)) == House.NINETH_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.NANITH_HOUSE)) == House.SECOND_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Only a shared house for SURYA and BUDH is required, with no strength, sign or aspect
            /// check, so BANKER2 true implies this is true.
            /// </summary>
            public bool BUDHADITYA
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.SURYA) == Basics.GetPlanetHouse(PlanetEnu.BUDH))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// SHUKRA, GURU and BUDH must all be placed in TENTH_HOUSE.
            /// </summary>
            public bool AMALA
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.SHUKRA) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.GURU) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The SEVENTH_HOUSE and NANITH_HOUSE lords must both sit in TENTH_HOUSE, and the
            /// TENTH_HOUSE lord must be exalted.
            /// </summary>
            public bool SHRINATH
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.SEVENTH_HOUSE)) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.NANITH_HOUSE)) == House.TENTH_HOUSE
                        && Basics.IsPlanetExalted(Basics.GetHouseLord(House.TENTH_HOUSE)))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// GURU in FIRST_HOUSE, CHANDRA in SEVENTH_HOUSE and SURYA in SECOND_HOUSE, all
            /// required.
            /// </summary>
            public bool KUSUM
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.GURU) == House.FIRST_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.CHANDRA) == House.SEVENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SURYA) == House.SECOND_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// GURU, SHUKRA and BUDH must all be placed in SECOND_HOUSE.
            /// </summary>
            public bool KALINDI
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.GURU) == House.SECOND_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SHUKRA) == House.SECOND_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.SECOND_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The FIRST_HOUSE lord must be in NINETH_HOUSE and the NANITH_HOUSE lord in
            /// FIRST_HOUSE.
            /// </summary>
            public bool LAXMI
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.FIRST_HOUSE)) == House.NINETH_HOUSE
                        && Basics.GetPlanetHouse(Basics.GetHouseLord(House.NANITH_HOUSE)) == House.FIRST_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The TENTH_HOUSE lord must be in FIFTH_HOUSE, BUDH must pass IsPlanetInKendra, and
            /// SURYA must be in its own sign.
            /// </summary>
            public bool SHARDA
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.TENTH_HOUSE)) == House.FIFTH_HOUSE
                        && Basics.IsPlanetInKendra(PlanetEnu.BUDH)
                        && Basics.IsPlanetInOwnSign(PlanetEnu.SURYA))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// SHUKRA must be placed in TENTH_HOUSE with a strength above 1.
            /// </summary>
            public bool MALAVYA
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.SHUKRA) == House.TENTH_HOUSE
                        && Basics.GetPlanetStrength(PlanetEnu.SHUKRA) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }


            /// <summary>
            /// MANGAL must be in FIFTH_HOUSE, and SURYA must aspect MANGAL, in that argument order.
            /// </summary>
            public bool CAREERCOMBOS12
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.MANGAL) == House.FIFTH_HOUSE
                        && Basics.IsPlanetAspecting(PlanetEnu.SURYA, PlanetEnu.MANGAL))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// This is a single check: the FIFTH_HOUSE lord placed in SIXTH_HOUSE.
            /// </summary>
            public bool CAREERCOMBOS15
            {
                get
                {
                    if (Basics.GetPlanetHouse(Basics.GetHouseLord(House.FIFTH_HOUSE)) == House.SIXTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Three strength gates with no placement check; every chart that matches this also
            /// matches CAREERCOMBOS8.
            /// </summary>
            public bool CAREERCOMBOS9
            {
                get
                {
                    if (Basics.GetPlanetStrength(PlanetEnu.SURYA) > 1
                        && Basics.GetPlanetStrength(PlanetEnu.MANGAL) > 1
                        && Basics.GetPlanetStrength(PlanetEnu.GURU) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// The only condition is a RAHU strength above 1.
            /// </summary>
            public bool CAREERCOMBOS13
            {
                get
                {
                    if (Basics.GetPlanetStrength(PlanetEnu.RAHU) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// GURU, MANGAL and SURYA must all sit in TWELEFTH_HOUSE.
            /// </summary>
            public bool CAREERCOMBOS14
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.GURU) == House.TWELEFTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.MANGAL) == House.TWELEFTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SURYA) == House.TWELEFTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// BUDH and SHUKRA must both be in TENTH_HOUSE, and each must have a strength above 1.
            /// </summary>
            public bool CAREERCOMBOS5
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.SHUKRA) == House.TENTH_HOUSE
                        && Basics.GetPlanetStrength(PlanetEnu.BUDH) > 1
                        && Basics.GetPlanetStrength(PlanetEnu.SHUKRA) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// SHUKRA must aspect TENTH_HOUSE, through the planet-and-house overload.
            /// </summary>
            public bool CAREERCOMBOS3
            {
                get
                {
                    if (Basics.IsPlanetAspecting(PlanetEnu.SHUKRA, House.TENTH_HOUSE))
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// RAHU must share a house with the FIFTH_HOUSE lord and must also aspect FIFTH_HOUSE.
            /// </summary>
            public bool CAREERCOMBOS11
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.RAHU) == Basics.GetPlanetHouse(Basics.GetHouseLord(House.FIFTH_HOUSE))
                        && Basics.IsPlanetAspecting(PlanetEnu.RAHU, House.FIFTH_HOUSE))
                    {
                        return true;
                    }
                    return false;
                }
            }

            public bool CAREERCOMBOS4
            {
                get
                {
                    // The non-short-circuit & means GetPlanetStrength is called even when
                    // IsPlanetInTrikona is false. The result matches &&, but both queries always
                    // run.
                    if (Basics.IsPlanetInTrikona(PlanetEnu.MANGAL) & Basics.GetPlanetStrength(PlanetEnu.MANGAL) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// GURU and BUDH must both be placed in FIFTH_HOUSE.
            /// </summary>
            public bool CAREERCOMBOS10
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.GURU) == House.FIFTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.FIFTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// GURU and MANGAL must both have a strength above 1, with no placement check.
            /// </summary>
            public bool CAREERCOMBOS8
            {
                get
                {
                    if (Basics.GetPlanetStrength(PlanetEnu.GURU) > 1 && Basics.GetPlanetStrength(PlanetEnu.MANGAL) > 1)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// MANGAL and BUDH must both be placed in TENTH_HOUSE.
            /// </summary>
            public bool CAREERCOMBOS6
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.MANGAL) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.BUDH) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// SURYA and MANGAL must both be placed in TENTH_HOUSE.
            /// </summary>
            public bool CAREERCOMBOS16
            {
                get
                {
                    if (Basics.GetPlanetHouse(PlanetEnu.SURYA) == House.TENTH_HOUSE
                        && Basics.GetPlanetHouse(PlanetEnu.MANGAL) == House.TENTH_HOUSE)
                    {
                        return true;
                    }
                    return false;
                }
            }


            /// <summary>
            /// Builds an ordered list of property names, reads each one through reflection and
            /// keeps the names whose value is true, so the result order follows this list.
            /// </summary>
            public List<String> GetApplicableYogas()
            {
                // A property left out of this list is never reported. A name here with no matching
                // public instance property makes GetProperty return null, and the read below then
                // throws NullReferenceException. Matching is case-sensitive.
                List<String> yogas = new List<string>();

                yogas.Add("DIFFICULTSUCCESS1");

                yogas.Add("VIDESHSEVA");

                yogas.Add("DHANYOGA6");

                yogas.Add("DHANYOGA4");

                yogas.Add("DHANYOGA3");

                yogas.Add("DHANYOGA2");

                yogas.Add("DHANYOGA1");

                yogas.Add("DIFFICULTSUCCESS2");

                yogas.Add("HANSA");

                yogas.Add("VIDESHSUCCESS");

                yogas.Add("LEGAL");

                yogas.Add("NISHKRIYATA");

                yogas.Add("DHANHANI");

                yogas.Add("ANIYAMIT");

                yogas.Add("NISHTHAVAN");

                yogas.Add("NIRASHA");

                yogas.Add("PRAKASHAK");

                yogas.Add("ANIDRA");

                yogas.Add("KARMDHANPRAPTI");

                yogas.Add("DRIDHNISHCHAYI");

                yogas.Add("SENIORFIGHTER");

                yogas.Add("RUCHAK");

                yogas.Add("DHANYOGA8");

                yogas.Add("DHANYOGA9");

                yogas.Add("DHANYOGA10");

                yogas.Add("GAJAKESARI");

                yogas.Add("SHASHA");

                yogas.Add("COMPUTER1");

                yogas.Add("COMPUTER2");

                yogas.Add("COMPUTER3");

                yogas.Add("BANKER1");

                yogas.Add("BANKER2");

                yogas.Add("BHERI");

                yogas.Add("SARASWATI");

                yogas.Add("SHANKH");

                yogas.Add("BUDH");

                yogas.Add("BHADRA");

                yogas.Add("DHANHANI3");

                yogas.Add("DHANYOGA7");

                yogas.Add("KHADAG");

                yogas.Add("BUDHADITYA");

                yogas.Add("AMALA");

                yogas.Add("SHRINATH");

                yogas.Add("KUSUM");

                yogas.Add("KALINDI");

                yogas.Add("LAXMI");

                yogas.Add("SHARDA");

                yogas.Add("MALAVYA");

                yogas.Add("CAREERCOMBOS12");

                yogas.Add("CAREERCOMBOS15");

                yogas.Add("CAREERCOMBOS9");

                yogas.Add("CAREERCOMBOS13");

                yogas.Add("CAREERCOMBOS14");

                yogas.Add("CAREERCOMBOS5");

                yogas.Add("CAREERCOMBOS3");

                yogas.Add("CAREERCOMBOS11");

                yogas.Add("CAREERCOMBOS4");

                yogas.Add("CAREERCOMBOS10");

                yogas.Add("CAREERCOMBOS8");

                yogas.Add("CAREERCOMBOS6");

                yogas.Add("CAREERCOMBOS16");

                // Reflection calls the same getters as direct access, so each listed test runs its
                // full set of BasicAstroFactors queries once per call.
                var yogasType = this.GetType();
                List<String> finalYogas = new List<String>();
                yogas.ForEach(prop =>
                {
                    // The cast assumes every listed property returns bool; a property of any other
                    // type would throw InvalidCastException here.
                    if ((bool)yogasType.GetProperty(prop).GetValue(this))
                    {
                        finalYogas.Add(prop);
                    }
                });

                // When no test holds, this is an empty list, never null.
                return finalYogas;
            }
        }

    }

}
