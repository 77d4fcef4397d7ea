// Stands in for the maker's calculation library: the birth-time positions of Calculator202x.Calculator.
using System;
using HoroCalc202x;
using HoroCalc202x.CalcManager;

namespace Calculator202x.Calculator
{
    public enum LatitudeNorthSouth
    {
        North, South
    }

    public enum LongitudeEastWest
    {
        East, West
    }

    public enum Gender
    {
        Male, Female
    }

    public enum RahuMeanTrue
    {
        Mean
    }

    /// <summary>
    /// Sidereal (Lahiri) longitudes of the ascendant and the planets at a birth: low-precision
    /// positions from mean orbital elements, the Moon from its mean elements and main periodic
    /// terms, and the mean lunar node for Rahu.
    /// </summary>
    public partial class Calculation
    {
        /// <summary>The birth moment in local time (GMTDiff hours east of Greenwich) and the birth place.</summary>
        public struct BirthDetailsStru
        {
            public int Day;
            public int Month;
            public int Year;
            public int Hours;
            public int Minutes;
            public int Seconds;
            public double GMTDiff;
            public int LatDeg;
            public int LatMT;
            public LatitudeNorthSouth LatNS;
            public int LongDeg;
            public int LongMT;
            public LongitudeEastWest LongEW;
            public Gender Gender;
        }

        // Mean orbital elements at J2000 and their change per Julian century: semi-major axis (au),
        // eccentricity, inclination, mean longitude, longitude of perihelion, longitude of the
        // ascending node (degrees), referred to the J2000 ecliptic.
        private static readonly double[] EarthElements = { 1.00000261, 0.01671123, -0.00001531, 100.46457166, 102.93768193, 0, 0.00000562, -0.00004392, -0.01294668, 35999.37244981, 0.32327364, 0 };
        private static readonly double[][] PlanetElements =
        {
            null, null,
            new[] { 0.38709927, 0.20563593, 7.00497902, 252.25032350, 77.45779628, 48.33076593, 0.00000037, 0.00001906, -0.00594749, 149472.67411175, 0.16047689, -0.12534081 },
            new[] { 0.72333566, 0.00677672, 3.39467605, 181.97909950, 131.60246718, 76.67984255, 0.00000390, -0.00004107, -0.00078890, 58517.81538729, 0.00268329, -0.27769418 },
            new[] { 1.52371034, 0.09339410, 1.84969142, -4.55343205, -23.94362959, 49.55953891, 0.00001847, 0.00007882, -0.00813131, 19140.30268499, 0.44441088, -0.29257343 },
            new[] { 5.20288700, 0.04838624, 1.30439695, 34.39644051, 14.72847983, 100.47390909, -0.00011607, -0.00013253, -0.00183714, 3034.74612775, 0.21252668, 0.20469106 },
            new[] { 9.53667594, 0.05386179, 2.48599187, 49.95424423, 92.59887831, 113.66242448, -0.00125060, -0.00050991, 0.00193609, 1222.49362201, -0.41897216, -0.28867794 },
            null, null, null,
            new[] { 19.18916464, 0.04725744, 0.77263783, 313.23810451, 170.95427630, 74.01692503, -0.00196176, -0.00004397, -0.00242939, 428.48202785, 0.40805281, 0.04240589 },
            new[] { 30.06992276, 0.00859048, 1.77004347, -55.12002969, 44.96476227, 131.78422574, 0.00026291, 0.00005105, 0.00035372, 218.45945325, -0.32241464, -0.00508664 },
            new[] { 39.48211675, 0.24882730, 17.14001206, 238.92903833, 224.06891629, 110.30393684, -0.00031596, 0.00005170, 0.00004818, 145.20780515, -0.04062942, -0.01183482 }
        };

        // The largest periodic terms of the Moon's longitude: multiples of D, M, M', F and the
        // amplitude in degrees.
        private static readonly double[,] MoonTerms =
        {
            { 0, 0, 1, 0, 6.288774 }, { 2, 0, -1, 0, 1.274027 }, { 2, 0, 0, 0, 0.658314 }, { 0, 0, 2, 0, 0.213618 },
            { 0, 1, 0, 0, -0.185116 }, { 0, 0, 0, 2, -0.114332 }, { 2, 0, -2, 0, 0.058793 }, { 2, -1, -1, 0, 0.057066 },
            { 2, 0, 1, 0, 0.053322 }, { 2, -1, 0, 0, 0.045758 }, { 0, 1, -1, 0, -0.040923 }, { 1, 0, 0, 0, -0.034720 },
            { 0, 1, 1, 0, -0.030383 }, { 2, 0, 0, -2, 0.015327 }, { 0, 0, 1, 2, -0.012528 }, { 0, 0, 1, -2, 0.010980 }
        };

        private readonly BirthDetailsStru birth;
        private readonly double[] positions = new double[13];
        private readonly double[] speeds = new double[13];

        public Calculation(BirthDetailsStru birthDetails, RahuMeanTrue rahu, AyanamshName ayanamsh)
        {
            birth = birthDetails;
        }

        /// <summary>Computes every position for the birth moment, and the motion per day from half a day either side.</summary>
        public void Calculate()
        {
            DateTime local = new DateTime(birth.Year, birth.Month, birth.Day, birth.Hours, birth.Minutes, birth.Seconds);
            double jd = 2451545.0 + (local.AddHours(-birth.GMTDiff) - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays;
            double[] at = Longitudes(jd), before = Longitudes(jd - 0.5), after = Longitudes(jd + 0.5);
            for (int i = 0; i < positions.Length; i++)
            {
                positions[i] = at[i];
                speeds[i] = Functions.Expunger(after[i] - before[i] + 180, 360) - 180;
            }
        }

        /// <summary>Sidereal longitude in degrees, 0 to 360.</summary>
        public double GetPlanetPos(PlanetEnu planet)
        {
            return positions[(int)planet];
        }

        /// <summary>Degrees a day; below zero the body moves backwards (retrograde).</summary>
        internal double GetPlanetSpeed(PlanetEnu planet)
        {
            return speeds[(int)planet];
        }

        /// <summary>The Lahiri ayanamsa in degrees, T in Julian centuries from J2000.</summary>
        private static double LahiriAyanamsa(double t)
        {
            return 23.857092 + 1.396971 * t + 0.0003086 * t * t;
        }

        private double[] Longitudes(double jd)
        {
            double t = (jd - 2451545.0) / 36525;
            // From the J2000 equinox to the mean equinox of the date.
            double precession = 1.396971 * t + 0.0003086 * t * t;
            double[] tropical = new double[13];
            double[] earth = Heliocentric(EarthElements, t);
            tropical[(int)PlanetEnu.Sun] = Deg(Math.Atan2(-earth[1], -earth[0])) + precession;
            foreach (PlanetEnu planet in new[] { PlanetEnu.Mercury, PlanetEnu.Venus, PlanetEnu.Mars, PlanetEnu.Jupiter, PlanetEnu.Saturn, PlanetEnu.Uranus, PlanetEnu.Neptune, PlanetEnu.Pluto })
            {
                double[] p = Heliocentric(PlanetElements[(int)planet], t);
                tropical[(int)planet] = Deg(Math.Atan2(p[1] - earth[1], p[0] - earth[0])) + precession;
            }
            tropical[(int)PlanetEnu.Moon] = MoonLongitude(t);
            tropical[(int)PlanetEnu.Rahu] = 125.0445479 - 1934.1362891 * t + 0.0020754 * t * t;
            tropical[(int)PlanetEnu.Ketu] = tropical[(int)PlanetEnu.Rahu] + 180;
            tropical[(int)PlanetEnu.Ascendant] = AscendantLongitude(jd, t);
            double ayanamsa = LahiriAyanamsa(t);
            double[] sidereal = new double[13];
            for (int i = 0; i < sidereal.Length; i++)
            {
                sidereal[i] = Functions.Expunger(tropical[i] - ayanamsa, 360);
            }
            return sidereal;
        }

        /// <summary>Heliocentric ecliptic x, y, z (au) from the elements, solving Kepler's equation.</summary>
        private static double[] Heliocentric(double[] el, double t)
        {
            double a = el[0] + el[6] * t, e = el[1] + el[7] * t, inc = Rad(el[2] + el[8] * t);
            double meanLong = el[3] + el[9] * t, perihelion = el[4] + el[10] * t, node = el[5] + el[11] * t;
            double m = Rad(Functions.Expunger(meanLong - perihelion + 180, 360) - 180);
            double ecc = m + e * Math.Sin(m);
            for (int i = 0; i < 10; i++)
            {
                ecc -= (ecc - e * Math.Sin(ecc) - m) / (1 - e * Math.Cos(ecc));
            }
            double xp = a * (Math.Cos(ecc) - e), yp = a * Math.Sqrt(1 - e * e) * Math.Sin(ecc);
            double w = Rad(perihelion - node), o = Rad(node);
            double cw = Math.Cos(w), sw = Math.Sin(w), co = Math.Cos(o), so = Math.Sin(o), ci = Math.Cos(inc);
            return new[]
            {
                (cw * co - sw * so * ci) * xp + (-sw * co - cw * so * ci) * yp,
                (cw * so + sw * co * ci) * xp + (-sw * so + cw * co * ci) * yp,
                sw * Math.Sin(inc) * xp + cw * Math.Sin(inc) * yp
            };
        }

        /// <summary>The Moon's longitude of date: its mean longitude and the largest periodic terms.</summary>
        private static double MoonLongitude(double t)
        {
            double d = Rad(297.8501921 + 445267.1114034 * t), m = Rad(357.5291092 + 35999.0502909 * t);
            double mm = Rad(134.9633964 + 477198.8675055 * t), f = Rad(93.2720950 + 483202.0175233 * t);
            double longitude = 218.3164477 + 481267.88123421 * t;
            for (int i = 0; i < MoonTerms.GetLength(0); i++)
            {
                longitude += MoonTerms[i, 4] * Math.Sin(MoonTerms[i, 0] * d + MoonTerms[i, 1] * m + MoonTerms[i, 2] * mm + MoonTerms[i, 3] * f);
            }
            return longitude;
        }

        /// <summary>The rising degree of the ecliptic from the local sidereal time and the latitude.</summary>
        private double AscendantLongitude(double jd, double t)
        {
            double latitude = (birth.LatDeg + birth.LatMT / 60.0) * (birth.LatNS == LatitudeNorthSouth.North ? 1 : -1);
            double longitude = (birth.LongDeg + birth.LongMT / 60.0) * (birth.LongEW == LongitudeEastWest.East ? 1 : -1);
            double siderealTime = Rad(280.46061837 + 360.98564736629 * (jd - 2451545.0) + 0.000387933 * t * t + longitude);
            double obliquity = Rad(23.439291 - 0.0130042 * t);
            return Deg(Math.Atan2(Math.Cos(siderealTime), -(Math.Sin(siderealTime) * Math.Cos(obliquity) + Math.Tan(Rad(latitude)) * Math.Sin(obliquity))));
        }

        private static double Rad(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        private static double Deg(double radians)
        {
            return radians * 180 / Math.PI;
        }
    }
}
