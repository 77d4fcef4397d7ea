// Stands in for the maker's calculation library: the chart factors of HoroCalc202x.CalcManager.
using System;
using System.Collections.Generic;
using System.Linq;
using Calculator202x.Calculator;

namespace HoroCalc202x.CalcManager
{
    /// <summary>
    /// The chart read from computed positions: signs and whole-sign houses from the ascendant,
    /// lords, dignities, Vedic aspects, nakshatras, the dasamsa and a strength.
    /// </summary>
    public partial class BasicAstroFactors
    {
        private static readonly PlanetEnu[] SignLords =
        {
            PlanetEnu.Mars, PlanetEnu.Venus, PlanetEnu.Mercury, PlanetEnu.Moon, PlanetEnu.Sun, PlanetEnu.Mercury,
            PlanetEnu.Venus, PlanetEnu.Mars, PlanetEnu.Jupiter, PlanetEnu.Saturn, PlanetEnu.Saturn, PlanetEnu.Jupiter
        };

        private static readonly Dictionary<PlanetEnu, Sign> ExaltationSigns = new Dictionary<PlanetEnu, Sign>
        {
            { PlanetEnu.Sun, Sign.Aries }, { PlanetEnu.Moon, Sign.Taurus }, { PlanetEnu.Mars, Sign.Capricorn },
            { PlanetEnu.Mercury, Sign.Virgo }, { PlanetEnu.Jupiter, Sign.Cancer }, { PlanetEnu.Venus, Sign.Pisces },
            { PlanetEnu.Saturn, Sign.Libra }, { PlanetEnu.Rahu, Sign.Taurus }, { PlanetEnu.Ketu, Sign.Scorpio }
        };

        // Houses counted from the planet's own house that it aspects: every planet the 7th, Mars also
        // the 4th and 8th, Jupiter the 5th and 9th, Saturn the 3rd and 10th.
        private static readonly Dictionary<PlanetEnu, int[]> Aspects = new Dictionary<PlanetEnu, int[]>
        {
            { PlanetEnu.Mars, new[] { 4, 7, 8 } }, { PlanetEnu.Jupiter, new[] { 5, 7, 9 } }, { PlanetEnu.Saturn, new[] { 3, 7, 10 } }
        };

        // The Vimshottari lords in the order they rule the nakshatras, from Ashwini on.
        private static readonly PlanetEnu[] NakshatraLords =
        {
            PlanetEnu.Ketu, PlanetEnu.Venus, PlanetEnu.Sun, PlanetEnu.Moon, PlanetEnu.Mars,
            PlanetEnu.Rahu, PlanetEnu.Jupiter, PlanetEnu.Saturn, PlanetEnu.Mercury
        };

        private static readonly Dictionary<PlanetEnu, SthiraKaraka> SthiraKarakas = new Dictionary<PlanetEnu, SthiraKaraka>
        {
            { PlanetEnu.Sun, SthiraKaraka.Father }, { PlanetEnu.Moon, SthiraKaraka.Mother }, { PlanetEnu.Mars, SthiraKaraka.YoungerSiblings },
            { PlanetEnu.Mercury, SthiraKaraka.MaternalRelatives }, { PlanetEnu.Jupiter, SthiraKaraka.Children },
            { PlanetEnu.Venus, SthiraKaraka.Spouse }, { PlanetEnu.Saturn, SthiraKaraka.ElderSiblings }
        };

        private const double NakshatraSpan = 360.0 / 27;

        public BasicAstroFactors(Calculation calcBase)
        {
            CalcBase = calcBase;
        }

        public Calculation CalcBase { get; private set; }

        public Sign GetPlanetSign(PlanetEnu planet)
        {
            return (Sign)((int)(CalcBase.GetPlanetPos(planet) / 30) % 12 + 1);
        }

        /// <summary>The whole-sign house: the ascendant's sign is the first house.</summary>
        public House GetPlanetHouse(PlanetEnu planet)
        {
            return (House)((GetPlanetSign(planet) - GetPlanetSign(PlanetEnu.Ascendant) + 12) % 12 + 1);
        }

        public Sign GetHouseSign(House house)
        {
            return (Sign)(((int)GetPlanetSign(PlanetEnu.Ascendant) + (int)house - 2) % 12 + 1);
        }

        public PlanetEnu GetSignLord(Sign sign)
        {
            return SignLords[(int)sign - 1];
        }

        public PlanetEnu GetHouseLord(House house)
        {
            return GetSignLord(GetHouseSign(house));
        }

        /// <summary>The signs the planet rules; none for the nodes, the outer planets and the ascendant.</summary>
        public List<Sign> GetPlanetOwnSigns(PlanetEnu planet)
        {
            return Enumerable.Range(1, 12).Select(s => (Sign)s).Where(s => GetSignLord(s) == planet).ToList();
        }

        public List<PlanetEnu> GetPlanetsInAHouse(House house)
        {
            List<PlanetEnu> planets = new List<PlanetEnu>();
            for (PlanetEnu planet = PlanetEnu.Sun; planet <= PlanetEnu.Ketu; planet++)
            {
                if (GetPlanetHouse(planet) == house)
                {
                    planets.Add(planet);
                }
            }
            return planets;
        }

        public bool IsPlanetInOwnSign(PlanetEnu planet)
        {
            return GetPlanetOwnSigns(planet).Contains(GetPlanetSign(planet));
        }

        public bool IsPlanetExalted(PlanetEnu planet)
        {
            Sign sign;
            return ExaltationSigns.TryGetValue(planet, out sign) && GetPlanetSign(planet) == sign;
        }

        /// <summary>Debilitated in the sign opposite its exaltation.</summary>
        private bool IsPlanetDebilitated(PlanetEnu planet)
        {
            Sign sign;
            return ExaltationSigns.TryGetValue(planet, out sign) && GetPlanetSign(planet) == (Sign)(((int)sign + 5) % 12 + 1);
        }

        public bool IsPlanetInKendra(PlanetEnu planet)
        {
            return new[] { House.First, House.Fourth, House.Seventh, House.Tenth }.Contains(GetPlanetHouse(planet));
        }

        public bool IsPlanetInTrikona(PlanetEnu planet)
        {
            return new[] { House.First, House.Fifth, House.Ninth }.Contains(GetPlanetHouse(planet));
        }

        /// <summary>In one of the 6th, 8th and 12th houses.</summary>
        public bool IsPlanetInTrikha(PlanetEnu planet)
        {
            return new[] { House.Sixth, House.Eighth, House.Twelfth }.Contains(GetPlanetHouse(planet));
        }

        public bool IsPlanetAspecting(PlanetEnu planet, House house)
        {
            int[] counts;
            if (!Aspects.TryGetValue(planet, out counts))
            {
                counts = new[] { 7 };
            }
            int from = (int)GetPlanetHouse(planet);
            return counts.Any(n => (from + n - 2) % 12 + 1 == (int)house);
        }

        public bool IsPlanetAspecting(PlanetEnu planet, PlanetEnu aspected)
        {
            return IsPlanetAspecting(planet, GetPlanetHouse(aspected));
        }

        /// <summary>
        /// Dignity (exalted +2, own sign +1, debilitated -2) plus placement (a kendra or trikona +1,
        /// the 6th, 8th or 12th house -1). Above 0 is strong, above 1 very strong.
        /// </summary>
        public double GetPlanetStrength(PlanetEnu planet)
        {
            double strength = 0;
            if (IsPlanetExalted(planet))
            {
                strength += 2;
            }
            else if (IsPlanetInOwnSign(planet))
            {
                strength += 1;
            }
            else if (IsPlanetDebilitated(planet))
            {
                strength -= 2;
            }
            if (IsPlanetInKendra(planet) || IsPlanetInTrikona(planet))
            {
                strength += 1;
            }
            else if (IsPlanetInTrikha(planet))
            {
                strength -= 1;
            }
            return strength;
        }

        public PlanetPlacementState GetPlanetPlacementState(PlanetEnu planet)
        {
            if (IsPlanetExalted(planet))
            {
                return PlanetPlacementState.Exalted;
            }
            if (IsPlanetDebilitated(planet))
            {
                return PlanetPlacementState.Debilitated;
            }
            if (IsPlanetInOwnSign(planet))
            {
                return PlanetPlacementState.OwnSign;
            }
            return PlanetPlacementState.Normal;
        }

        public DirRetro GetPlanetDirection(PlanetEnu planet)
        {
            return CalcBase.GetPlanetSpeed(planet) < 0 ? DirRetro.Retro : DirRetro.Direct;
        }

        /// <summary>
        /// The sign of the planet in a divisional chart. Dasamsa: ten parts of 3° each, counted from
        /// the sign itself in an odd sign and from the 9th sign from it in an even sign.
        /// </summary>
        public Sign GetSodashVargaRashi(Shodashvarga varga, PlanetEnu planet)
        {
            Sign sign = GetPlanetSign(planet);
            int part = (int)(Functions.Expunger(CalcBase.GetPlanetPos(planet), 30) / (30.0 / (int)varga));
            int start = (int)sign % 2 == 1 ? (int)sign : (int)sign + 8;
            return (Sign)((start - 1 + part) % 12 + 1);
        }

        public NakshatraEnu GetPlanetNakshatra(PlanetEnu planet)
        {
            return (NakshatraEnu)((int)(CalcBase.GetPlanetPos(planet) / NakshatraSpan) % 27 + 1);
        }

        /// <summary>The quarter (pada, 1 to 4) of the nakshatra that a longitude falls in.</summary>
        public int GetNakshatraPad(double longitude)
        {
            return (int)(Functions.Expunger(longitude, NakshatraSpan) / (NakshatraSpan / 4)) % 4 + 1;
        }

        /// <summary>The nakshatra's Vimshottari dasha lord.</summary>
        public PlanetEnu GetNakshatraLord(NakshatraEnu nakshatra)
        {
            return NakshatraLords[((int)nakshatra - 1) % 9];
        }

        public SthiraKaraka GetPlanetSthiraKaraka(PlanetEnu planet)
        {
            SthiraKaraka karaka;
            return SthiraKarakas.TryGetValue(planet, out karaka) ? karaka : SthiraKaraka.None;
        }

        /// <summary>Degrees as text, e.g. 15.5 gives 15°30'00".</summary>
        public static string GetDegreesText(double degrees)
        {
            int seconds = (int)Math.Round(degrees * 3600);
            return string.Format("{0}°{1:00}'{2:00}\"", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }
    }
}
