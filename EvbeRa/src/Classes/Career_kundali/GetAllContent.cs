/*
 * Builds the career report for one chart into shared Globals lists. The constructor stores the
 * chart factors and career helpers, then runs GetPredictions at once, which empties
 * YogasContentList, ConclisiontList and predictionlist before refilling them. Content entries come
 * from the Career text table and are keyed by signs, houses, lords, strengths and applicable
 * yogas, and many of those keys are also scored into one running aptitude value. Its Job,
 * Business, Abroad, NativePlace and Success figures then choose the conclusion texts. Remedies are
 * keyed by the ascendant sign, and predictionlist ends up holding both lists in order.
 */
using System.Collections.Generic;
using HoroCalc202x;
using CalcManager = HoroCalc202x.CalcManager;


using System;

namespace EvbeRa.Classes.Career_kundali
{
    class GetAllContent
    {
        /// <summary>
        /// Chart queried for the ascendant sign, house signs, house lords, planet houses, planet
        /// strengths and the D10 ascendant sign.
        /// </summary>
        private HoroCalc202x.CalcManager.BasicAstroFactors baseAstro;
        private Person person;
        private Language language;
        private CalcManager.CalculationMode calcMode;
        /// <summary>
        /// Gives the ids of the career yogas that apply to this chart; each id becomes one content
        /// entry and one score.
        /// </summary>
        private CareerLib202x.Career.Yogas CareerYogas;
        /// <summary>
        /// Scores a category and key through GetAptitudeScore and combines two scores through
        /// AddAptitudes.
        /// </summary>
        private CareerLib202x.Career Career;

        /// <summary>
        /// The Globals lists are filled here, during construction, so creating a second instance
        /// replaces the first one's report, because the lists are cleared before they are refilled.
        /// </summary>
        public GetAllContent(CalcManager.BasicAstroFactors baseAstro, Person person, CareerLib202x.Career.Yogas careerYogas ,CareerLib202x.Career career)
        {
            this.baseAstro = baseAstro;
            this.person = person;
            CareerYogas = careerYogas;
            Career = career;
            
            GetPredictions();

        }

        /// <summary>
        /// Holds the CAREERHEAD heading once it is looked up, then is reassigned the WORKPLACE
        /// heading by the chained assignment in the conclusions, so after construction it carries
        /// the latter.
        /// </summary>
        public string data;

        /// <summary>
        /// Running aptitude total: every scoring step passes it to AddAptitudes with a new score
        /// and keeps the returned sum. It starts at its type's default value, and GetPredictions
        /// never resets it, so a repeat call on the same object keeps adding to the earlier total.
        /// </summary>
        CareerLib202x.Career.Aptitude aptitude;
        public void GetPredictions()
        {
            // The three lists are shared application state; clearing them first keeps a rebuilt
            // report from piling onto an earlier one.
            Globals.YogasContentList.Clear();
            Globals.ConclisiontList.Clear();
            Globals.predictionlist.Clear();

            // Ids are assigned in sequence from 6, one per entry, and keep counting across
            // YogasContentList and ConclisiontList, so no two entries in either list share an id.
            int i = 6;
                var yogaIDList = CareerYogas.GetApplicableYogas();
                // The yoga entries are added only when at least one career yoga applies; the rest
                // of the report, conclusions and remedies included, is built for every chart.
                if (yogaIDList.Count > 0)
                {
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Id = i.ToString(),
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "YOGAS"),
                        body = Language.GetValue(Language.AstroTopic.Career, "INTRO", "YOGAS")
                    });
                    i++;

                    foreach (var yogaID in yogaIDList)
                    {
                        Globals.YogasContentList.Add(new Models.YogasContentModel
                        {
                            Head = Language.GetValue(Language.AstroTopic.Career, "YOGAHEADS", yogaID),
                            body = Language.GetValue(Language.AstroTopic.Career, "YOGAS", yogaID),
                            Id = i.ToString()
                        });
                        i++;
                        // Each applicable yoga is scored under the LORDD10 category, keyed by the
                        // yoga id itself.
                        aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("LORDD10", yogaID));
                    }
                }

                    data = Language.GetValue(Language.AstroTopic.Career, "GEN", "CAREERHEAD");
                    // The ascendant sign's enum name is the key for both the score and the
                    // ASCENDANT text.
                    var key = baseAstro.GetPlanetSign(CalcManager.PlanetEnu.Asc).ToString();
                    aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("ASCENDANT", key));

                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "HEADLAGNA"),
                        body = Language.GetValue(Language.AstroTopic.Career, "ASCENDANT", key),
                        Id = i.ToString()
                    });
                    i++;

                    // key is reused for the sign of the tenth house, which is scored under HOUSE10
                    // and keys the HOUSE10 text.
                    key = baseAstro.GetHouseSign(CalcManager.House.House10).ToString();
                    aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("HOUSE10", key));

                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "HEADHOUSE10"),
                        body = Language.GetValue(Language.AstroTopic.Career, "HOUSE10", key),
                        Id = i.ToString()

                    });
                    i++;

                    // Any strength above zero counts as STRONG, and zero or below as WEAK. The key
                    // joins the tenth lord's enum name with that word, so a lord Sun with strength
                    // 3 gives SunSTRONG.
                    var strengthHouse10 = baseAstro.GetPlanetStrength(baseAstro.GetHouseLord(CalcManager.House.House10)) > 0 ? "STRONG" : "WEAK";
                    var lord10Key = baseAstro.GetHouseLord(CalcManager.House.House10).ToString() + strengthHouse10;
                    aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("LORD10", lord10Key));
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "LORD_OF_HOUSE10"),
                        body = Language.GetValue(Language.AstroTopic.Career, "LORD10", lord10Key),
                        Id = i.ToString()
                    });
                    i++;
                    string housePrefix = "HOUSE";
                    // The tenth lord's house number is appended to HOUSE, so a lord in the seventh
                    // house gives HOUSE7; the same key picks the text and the LORD10_IN_HOUSE
                    // score.
                    var lordPosition = housePrefix + ((int)baseAstro.GetPlanetHouse(baseAstro.GetHouseLord(CalcManager.House.House10))).ToString();
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "LORD10_POSITION"),
                        body = Language.GetValue(Language.AstroTopic.Career, "LORD10_IN_HOUSE", lordPosition),
                        Id = i.ToString()
                    });
                    i++;
                    aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("LORD10_IN_HOUSE", lordPosition));
                    int d10Sign = (int)baseAstro.GetSodashVargaRashi(CalcManager.Shodashvarga.DasamsaD10, CalcManager.PlanetEnu.Asc);
                    // The tenth sign from the D10 ascendant is counted inclusively, so nine is
                    // added and anything past 12 wraps round: sign 4 gives 13, which becomes 1,
                    // and sign 2 gives 11 with no wrap. For inputs 1 to 12, the result stays in 1
                    // to 12.
                    int d10TenthSign = d10Sign + 10 - 1 > 12 ? d10Sign + 10 - 1 - 12 : d10Sign + 10 - 1;
                    // The lord of that D10 sign names both the LORDD10 text row and the LORDD10
                    // score.
                    var d10Position = baseAstro.GetSignLord((CalcManager.Sign)d10TenthSign).ToString();
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "LORD_D10"),
                        body = Language.GetValue(Language.AstroTopic.Career, "LORDD10", d10Position),
                        Id = i.ToString()
                    });
                    i++;
                    aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("LORDD10", d10Position));
                    // The third house sign adds text only; it is not scored.
                    key = baseAstro.GetHouseSign(CalcManager.House.House3).ToString();
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "HOUSE3"),
                        body = Language.GetValue(Language.AstroTopic.Career, "HOUSE3", key),
                        Id = i.ToString()
                    });
                    i++;
                    // The intro and the per-planet entries appear only when the eleventh house
                    // holds at least one planet.
                    var planetsIn11 = baseAstro.GetPlanetsInAHouse(CalcManager.House.House11);
                    if (planetsIn11.Count > 0)
                    {
                        Globals.YogasContentList.Add(new Models.YogasContentModel
                        {
                            Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "PLANETIN11"),
                            body = Language.GetValue(Language.AstroTopic.Career, "INTRO", "PLANETIN11"),
                            Id = i.ToString()
                        });
                        i++;
                        // The lambda captures i, key and aptitude, so its increments and additions
                        // update the outer variables.
                        planetsIn11.ForEach(pln =>
                        {
                            // Each planet here keys its HOUSE11 text by its enum name, takes its
                            // heading from the General PLANETS row numbered by its integer value,
                            // and is scored under LORDD10.
                            key = pln.ToString();
                            Globals.YogasContentList.Add(new Models.YogasContentModel
                            {
                                Head = Language.GetValue(Language.AstroTopic.General, "PLANETS", ((int)pln).ToString()),
                                body = Language.GetValue(Language.AstroTopic.Career, "HOUSE11", key),
                                Id = i.ToString()
                            });
                            i++;
                            aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("LORDD10", key));
                        });
                    }
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "PLANETPOS"),
                        body = Language.GetValue(Language.AstroTopic.Career, "INTRO", "PLANETPOS"),
                        Id = i.ToString()
                    });
                    i++;
                    // Visits every PlanetEnu value numbered from Sun through Ketu, including any
                    // declared between them, and adds one entry per planet.
                    for (CalcManager.PlanetEnu planet = CalcManager.PlanetEnu.Sun; planet <= CalcManager.PlanetEnu.Ketu; planet++)
                    {
                        strengthHouse10 = baseAstro.GetPlanetStrength(planet) > 0 ? "STRONG" : "WEAK";
                        var planetName = planet.ToString();
                        // The text key joins the name, house number and strength word, so Sun in
                        // house 4 with strength 0 gives Sun4WEAK; the heading key is the name plus
                        // STAT, such as SunSTAT.
                        lordPosition = planetName + ((int)baseAstro.GetPlanetHouse(planet)).ToString() + strengthHouse10;
                        Globals.YogasContentList.Add(new Models.YogasContentModel
                        {
                            Head = Language.GetValue(Language.AstroTopic.Career, "GEN", planet.ToString()+"STAT"),
                            body = Language.GetValue(Language.AstroTopic.Career, "PLANETPOS", lordPosition),
                            Id = i.ToString()
                        });
                        i++;
                        if(planet == CalcManager.PlanetEnu.Venus) // this is an error but added to match existing level of care career score
                        {
                            aptitude = Career.AddAptitudes(aptitude, Career.GetAptitudeScore("planetpos", lordPosition));
                        }
                    }
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "RELATWORK"),
                        body = Language.GetValue(Language.AstroTopic.Career, "INTRO", "RELATWORK"),
                        Id = i.ToString()
                    });
                    i++;
                    // strengthHouse10 is reused here for the Sun's strength word, and below for
                    // Mercury and Saturn; each is read against its own RELAT row, and none of the
                    // three is scored.
                    strengthHouse10 = baseAstro.GetPlanetStrength(CalcManager.PlanetEnu.Sun) > 0 ? "SUNSTRONG" : "SUNWEAK";
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "RELATSENIOR"),
                        /// send Strength for now no position is added in db
                        body = Language.GetValue(Language.AstroTopic.Career, "RELATSENIORS", strengthHouse10),
                        Id = i.ToString()
                    });
                    i++;
                    strengthHouse10 = baseAstro.GetPlanetStrength(CalcManager.PlanetEnu.Mer) > 0 ? "MERCURYSTRONG" : "MERCURYWEAK";
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "RELATPEER"),
                        /// send Strength for now no position is added in db
                        body = Language.GetValue(Language.AstroTopic.Career, "RELATPEERS", strengthHouse10),
                        Id = i.ToString()
                    });
                    i++;
                    strengthHouse10 = baseAstro.GetPlanetStrength(CalcManager.PlanetEnu.Sat) > 0 ? "SATURNSTRONG" : "SATURNWEAK";
                    Globals.YogasContentList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "RELATJUNIOR"),
                        /// send Strength for now no position is added in db
                        body = Language.GetValue(Language.AstroTopic.Career, "RELATJUNIORS", strengthHouse10),
                        Id = i.ToString()
                    });
                    i++;
                    // predictionlist gets a copy of the entries, so the conclusions appended to it
                    // below stay out of YogasContentList.
                    Globals.predictionlist.AddRange(Globals.YogasContentList);
                    #region Carrier conclusions
                    // Job is scaled against 50 into a percentage: Job 45 gives 90 and VERYHIGH,
                    // and Job 25 gives 50 and AVERAGE. The ranges join without gaps, so any finite
                    // score sets val.
                    var score = (aptitude.Job / 50.0) * 100;
                    var val="";
                    if (score >= 85)
                    {
                        val = "VERYHIGH";
                    }
                    else if (score >= 65 && score < 85)
                    {
                        val = "HIGH";
                    }
                    else if (score >= 40 && score < 65)
                    {
                        val = "AVERAGE";
                    }
                    else if (score < 40)
                    {
                        val = "LOW";
                    }
                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "EDUCATION"),
                        body = Language.GetValue(Language.AstroTopic.Career, "EDUCATION", val),
                        Id = i.ToString()
                    });
                    i++;

                    // Abroad over NativePlace picks the workplace text: 6 over 10 is 0.6 and gives
                    // NATIVEHIGH. A zero NativePlace gives infinity and ABROADHIGH when Abroad is
                    // positive; when both are zero the result is NaN, which matches no branch and
                    // leaves val empty.
                    score = (double)aptitude.Abroad / (double)aptitude.NativePlace;
                    val = "";
                    if (score <= 0.7 )
                    {
                        val = "NATIVEHIGH";
                    }
                    else if (score > 0.7 && score < 1.0)
                    {
                        val = "NATIVEMODERATE";
                    }
                    else if (score >= 0.1 && score <= 1.50)
                    {
                        val = "BOTH";
                    }
                    else if (score > 1.50 && score < 2.00)
                    {
                        val = "ABROADMODERATE";
                    }
                    else if (score >= 2.00)
                    {
                        val = "ABROADHIGH";
                    }
                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = data = Language.GetValue(Language.AstroTopic.Career, "GEN", "WORKPLACE"),
                        body = Language.GetValue(Language.AstroTopic.Career, "WORKPLACE", val),
                        Id = i.ToString()
                    });
                    i++;

                    // Success is scaled against 59: Success 50 gives about 84.7 and HIGH, and
                    // Success 20 gives about 33.9 and LOW.
                    score = (aptitude.Success / 59.00) * 100;
                    val = "";
                    if (score >= 75 )
                    {
                        val = "HIGH";
                    }
                    else if (score >= 40 && score < 75)
                    {
                        val = "NORMAL";
                    }
                    else if (score < 40 )
                    {
                        val = "LOW";
                    }
                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "FORTUNEFAVOR"),
                        body = Language.GetValue(Language.AstroTopic.Career, "SUCCPRAT", val),
                        Id = i.ToString()
                    });
                    i++;

                    // Job over Business picks the work type: 8 over 12 is about 0.67 and gives
                    // BUSINESS, and 15 over 10 is 1.5 and gives JOB. A zero Business gives
                    // infinity and JOB when Job is positive; when both are zero the result is NaN,
                    // which matches no branch and leaves val empty.
                    score = (double)aptitude.Job / (double)aptitude.Business;
                    val = "";
                    if (score <= 0.75 )
                    {
                        val = "BUSINESS";
                    }
                    else if (score > 0.75 && score < 1.25)
                    {
                        val = "BOTH";
                    }
                    else if (score >= 1.25)
                    {
                        val = "JOB";
                    }
                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "JOBORBUSINESS"),
                        body = Language.GetValue(Language.AstroTopic.Career, "BUSORJOB", val),
                        Id = i.ToString()
                    });
                    i++;

                    // The remedy entries follow the four conclusions in ConclisiontList; the
                    // gemstone, donation and mantra texts below are all keyed by the ascendant
                    // sign.
                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "REMEDIES"),

                        body = Language.GetValue(Language.AstroTopic.Career, "INTRO", "REMEDIES"),
                        Id = i.ToString()
                    });
                    i++;

                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "REMEDYGEMSTONE"),
                        body = Language.GetValue(Language.AstroTopic.Career, "REMEDYGEM", baseAstro.GetPlanetSign(CalcManager.PlanetEnu.Asc).ToString()),
                        Id = i.ToString()
                    });
                    i++;

                    // The donation body is the intro text and the sign-specific text joined by the
                    // platform newline.
                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "REMEDYDONATION"),
                        body = Language.GetValue(Language.AstroTopic.Career, "INTRO", "REMEDYDONATION") + Environment.NewLine
                        + Language.GetValue(Language.AstroTopic.Career, "REMEDYDONATION", baseAstro.GetPlanetSign(CalcManager.PlanetEnu.Asc).ToString()),
                        Id = i.ToString()
                    });
                    i++;

                    Globals.ConclisiontList.Add(new Models.YogasContentModel
                    {
                        Head = Language.GetValue(Language.AstroTopic.Career, "GEN", "REMEDYMANTRA"),
                        body = Language.GetValue(Language.AstroTopic.Career, "REMEDYMANTRA", baseAstro.GetPlanetSign(CalcManager.PlanetEnu.Asc).ToString()),
                        Id = i.ToString()
                    });
                    i++;

                    // Appending the conclusions after the content entries copied earlier leaves
                    // predictionlist holding the whole report in the order it was built.
                    Globals.predictionlist.AddRange(Globals.ConclisiontList);
                    #endregion
        }

    }


    }
