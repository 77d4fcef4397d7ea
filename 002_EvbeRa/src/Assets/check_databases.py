#!/usr/bin/env python3
"""Checks the databases that make_databases.py makes: every text key the app computes has a non-empty
text in each language database (looked up as ILanguage_Andoird looks it up), and the app database
answers ISQLite_Android's queries with coordinates in degrees.minutes.

    python3 002_EvbeRa/src/Assets/check_databases.py
"""
import os
import re
import sqlite3
import sys

HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.join(HERE, "..", "..", "..")
LANGUAGES = ["English", "Hindi"]

# HoroCalc202x.CalcManager's enumerations, by value.
PLANETS = ["Ascendant", "Sun", "Mercury", "Venus", "Mars", "Jupiter", "Saturn", "Moon", "Rahu", "Ketu", "Uranus", "Neptune", "Pluto"]
SIGNS = ["Aries", "Taurus", "Gemini", "Cancer", "Leo", "Virgo", "Libra", "Scorpio", "Sagittarius", "Capricorn", "Aquarius", "Pisces"]
SIGN_LORDS = ["Sun", "Moon", "Mars", "Mercury", "Jupiter", "Venus", "Saturn"]
REPORT_PLANETS = PLANETS[1:10]  # GetAllContent: Sun to Ketu


def numbers(first, last):
    return [str(n) for n in range(first, last + 1)]


def yoga_ids():
    with open(os.path.join(ROOT, "003_CareerLib202x", "src", "Career.cs"), encoding="utf-8") as f:
        return re.findall(r'yogas\.Add\("(\w+)"\)', f.read())


def cnvt_keys():
    keys = [("Kundlis", h) for h in ("Lagna", "PPosAtBTime", "Direction")]
    keys += [("Gen", h) for h in ("Tplanets", "Rashi", "Lord", "Degrees", "Nak", "NakQtr", "Karak", "Direct", "Retro",
                                  "Exalted", "Debilitated", "OwnSign")]
    keys += [("Symbols", "-"), ("Symbols", "---")]
    keys += [("PLNTABB", h) for h in numbers(0, 12)] + [("PLANETS", h) for h in numbers(0, 12)]
    keys += [("Rashi", h) for h in numbers(1, 12)] + [("Nakshatra", h) for h in numbers(1, 27)]
    keys += [("SthiraKarak", h) for h in numbers(0, 7)]
    keys += [("Avkahada", h) for h in ("Heading", "Lagna", "LagnaLord", "Rashi", "RashiLord", "Nakshatra", "NakshatraLord",
                                       "Charan", "Tithi", "Yoga", "Karan", "Varna", "Vashya", "Yoni", "Gana", "Nadi", "Paya",
                                       "Tatwa", "Vihaga", "Firstletter", "Sunsign")]
    for cat, last in (("Tithi", 30), ("Yoga", 27), ("Karan", 11), ("Varna", 4), ("Vashya", 5), ("Yoni", 14), ("Gana", 3),
                      ("Nadi", 3), ("Paya", 4), ("Tatwa", 4), ("Vihaga", 5), ("Namakshar", 108)):
        keys += [(cat, h) for h in numbers(1, last)]
    keys += [("BirthDetails", h) for h in ("Name", "Gender", "Male", "Female", "DateOfBirth", "TimeOfBirth", "Place",
                                           "Country", "Latitude", "Longitude", "TimeZone")]
    return keys


def career_keys():
    gen = ["YOGAS", "CAREERHEAD", "HEADLAGNA", "HEADHOUSE10", "LORD_OF_HOUSE10", "LORD10_POSITION", "LORD_D10", "HOUSE3",
           "PLANETIN11", "PLANETPOS", "RELATWORK", "RELATSENIOR", "RELATPEER", "RELATJUNIOR", "EDUCATION", "WORKPLACE",
           "FORTUNEFAVOR", "JOBORBUSINESS", "REMEDIES", "REMEDYGEMSTONE", "REMEDYDONATION", "REMEDYMANTRA"]
    keys = [("GEN", h) for h in gen + [p + "STAT" for p in REPORT_PLANETS]]
    keys += [("INTRO", h) for h in ("YOGAS", "PLANETIN11", "PLANETPOS", "RELATWORK", "REMEDIES", "REMEDYDONATION")]
    for y in yoga_ids():
        keys += [("YOGAHEADS", y), ("YOGAS", y)]
    for cat in ("ASCENDANT", "HOUSE10", "HOUSE3", "REMEDYGEM", "REMEDYDONATION", "REMEDYMANTRA"):
        keys += [(cat, s) for s in SIGNS]
    keys += [("LORD10", p + s) for p in SIGN_LORDS for s in ("STRONG", "WEAK")]
    keys += [("LORD10_IN_HOUSE", "HOUSE" + h) for h in numbers(1, 12)]
    keys += [("LORDD10", p) for p in SIGN_LORDS]
    keys += [("HOUSE11", p) for p in REPORT_PLANETS]
    keys += [("PLANETPOS", p + h + s) for p in REPORT_PLANETS for h in numbers(1, 12) for s in ("STRONG", "WEAK")]
    keys += [("RELATSENIORS", h) for h in ("SUNSTRONG", "SUNWEAK")]
    keys += [("RELATPEERS", h) for h in ("MERCURYSTRONG", "MERCURYWEAK")]
    keys += [("RELATJUNIORS", h) for h in ("SATURNSTRONG", "SATURNWEAK")]
    keys += [("EDUCATION", h) for h in ("VERYHIGH", "HIGH", "AVERAGE", "LOW")]
    keys += [("WORKPLACE", h) for h in ("NATIVEHIGH", "NATIVEMODERATE", "BOTH", "ABROADMODERATE", "ABROADHIGH", "")]
    keys += [("SUCCPRAT", h) for h in ("HIGH", "NORMAL", "LOW")]
    keys += [("BUSORJOB", h) for h in ("BUSINESS", "BOTH", "JOB", "")]
    return keys


def check_language(language, failures):
    con = sqlite3.connect(os.path.join(HERE, "EvbeRa." + language))
    tables = {"CNVT": cnvt_keys(), "Career": career_keys(), "Caryear": [("INTRO", "CAREER")]}
    for table, keys in tables.items():
        for cat, head in keys:
            rows = con.execute("SELECT Val FROM " + table + " WHERE Category Like(?) AND Head Like(?)", (cat, head)).fetchall()
            if len(rows) != 1 or not rows[0][0]:
                failures.append("%s %s %s/%s: %d rows" % (language, table, cat, head, len(rows)))
    version = con.execute("SELECT * FROM Version").fetchall()
    if version != [(1,)]:
        failures.append("%s Version: %r" % (language, version))
    con.close()


def check_app(failures):
    con = sqlite3.connect(os.path.join(HERE, "EvbeRa.db3"))
    con.execute("SELECT id, name, gmtDiff FROM astrocountry WHERE name LIKE ?", ("In%",)).fetchall()
    cities = con.execute("SELECT id, CountryID, name, longitude, latitude, latDir, longDir, gmtdiff FROM astrocity").fetchall()
    for _, country, name, lon, lat, lat_dir, lon_dir, gmt in cities:
        for value, most in ((lat, 90), (lon, 180)):
            deg, _, mins = value.partition(".")
            if not (deg.isdigit() and len(mins) == 2 and mins.isdigit() and int(deg) <= most and int(mins) < 60):
                failures.append("astrocity %s: %r is not degrees.minutes" % (name, value))
        if lat_dir not in ("N", "S") or lon_dir not in ("E", "W"):
            failures.append("astrocity %s: directions %s %s" % (name, lat_dir, lon_dir))
        float(gmt)
        if not con.execute("SELECT name FROM astrocountry WHERE id = ?", (country,)).fetchall():
            failures.append("astrocity %s: no country %s" % (name, country))
    con.execute("SELECT * FROM UserEnteries").fetchall()
    con.execute("INSERT INTO UserEnteries(Name,Dob,BirthTime,Gender,City,Country,Longitude,LongDir,Latitude,LatDir,Timezone,Active)"
                "VALUES(?,?,?,?,?,?,?,?,?,?,?,?)", ("A", "01/01/2000", "10:00:00", 1, "Pune", "India", "73.51", "E", "18.31", "N", "5.5", 1))
    con.rollback()
    if con.execute("SELECT appStartCount FROM appStart").fetchall() != [(0,)]:
        failures.append("appStart is not one row of 0")
    if con.execute("SELECT selectedLanguageCode, kundaliStyle FROM settings").fetchall() != [("English", "NorthIndian")]:
        failures.append("settings is not English, NorthIndian")
    if con.execute("SELECT Name, EmailId, Active FROM UserLoginDetails").fetchall():
        failures.append("UserLoginDetails is not empty")
    if con.execute("SELECT name FROM sqlite_master WHERE name = 'Version'").fetchall():
        failures.append("the app database ships with a Version table")
    con.close()


def main():
    failures = []
    for language in LANGUAGES:
        check_language(language, failures)
    check_app(failures)
    for failure in failures:
        print(failure)
    print("%d failures" % len(failures))
    return 1 if failures else 0


if __name__ == "__main__":
    sys.exit(main())
