/*
 * A Xamarin.Forms view that draws a chart as twelve house panels and fills them with short planet
 * labels on request. Callers pass a house, a display text and a planet to AddPlanetToHouse, which
 * appends a tappable label to that house's container. The containers and AscLabel come from the
 * XAML that InitializeComponent loads. Label taps go through PlanetClick to the ClickPlanet event,
 * and HouseClick passes its calls on to ClickSign. GetNickName gives short display texts for
 * planets, but AddPlanetToHouse does not call it, so callers choose the text they pass.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Kundli.UI.Controls
{
    using HoroCalc202x.CalcManager;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SouthKundaliControl : ContentView
    {
        /// <summary>
        /// Raised by HouseClick with the sender and arguments it receives unchanged; nothing is
        /// raised if no handler is attached.
        /// </summary>
        public event Action<object, EventArgs> ClickSign;
        /// <summary>
        /// Raised when a planet label added by AddPlanetToHouse is tapped once; the sender is that
        /// label, whose ClassId holds the planet's enum name.
        /// </summary>
        public event Action<object, EventArgs> ClickPlanet;

        public SouthKundaliControl()
        {
            // Must run before any other member, because it creates AscLabel and the per-house
            // containers that AddPlanetToHouse writes into.
            InitializeComponent();
        }

        /// <summary>
        /// Each call appends one label and never clears earlier ones, so adding the same planet
        /// twice shows it twice; a house value outside the twelve listed adds nothing.
        /// </summary>
        public void AddPlanetToHouse(House house, String planetShortName, PlanetEnu planet)
        {
            if (house == House.First)
            {
                // The ascendant in the first house reuses the fixed AscLabel instead of adding a
                // new label, so a later call overwrites it rather than stacking; in any other
                // house the ascendant gets an ordinary label.
                if (planet == PlanetEnu.Ascendant)
                {
                    AscLabel.Text = planetShortName;
                    // ClassId carries the enum name, for example "Ascendant", so handlers can tell
                    // which planet a label shows without parsing its text.
                    AscLabel.ClassId = planet.ToString();
                }
                else
                {
                    // The style class "kundaliDataLabel" must match a style defined for the view,
                    // or the label appears unstyled; every house uses the same label, recogniser
                    // and style.
                    var label = new Label()
                    {
                        ClassId = planet.ToString(),
                        Text = planetShortName,
                        StyleClass = new[] { "kundaliDataLabel" }
                    };

                    // The tap is wired per label, so only labels added through this method raise
                    // ClickPlanet.
                    var tap = new TapGestureRecognizer();
                    tap.NumberOfTapsRequired = 1;
                    tap.Tapped += PlanetClick;
                    label.GestureRecognizers.Add(tap);

                    // Children keep insertion order, so planets appear in the order the caller
                    // adds them.
                    FirstHousePlanet.Children.Add(label);
                }
            }

            // The houses are checked as separate ifs, not else-ifs; because a house value matches
            // at most one branch, only one label is still added per call.
            if (house == House.Second)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                SecondHousePlanet.Children.Add(label);
            }

            if (house == House.Third)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                ThirdHousePlanet.Children.Add(label);
            }

            if (house == House.Fourth)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                FourthHousePlanet.Children.Add(label);
            }

            if (house == House.Fifth)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                FifthHousePlanet.Children.Add(label);
            }

            if (house == House.Sixth)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                SixthHousePlanet.Children.Add(label);
            }

            if (house == House.Seventh)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                SeventhHousePlanet.Children.Add(label);
            }

            if (house == House.Eighth)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                EighthHousePlanet.Children.Add(label);
            }

            if (house == House.Ninth)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                NinthHousePlanet.Children.Add(label);
            }

            if (house == House.Tenth)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),

                    Text = planetShortName,

                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                TenthHousePlanet.Children.Add(label);
            }

            if (house == House.Eleventh)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),

                    Text = planetShortName,

                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                EleventhHousePlanet.Children.Add(label);
            }

            // The twelfth house is the last case; any other value falls through without effect.
            if (house == House.Twelfth)
            {
                var label = new Label()
                {
                    ClassId = planet.ToString(),
                    Text = planetShortName,
                    StyleClass = new[] { "kundaliDataLabel" }
                };

                var tap = new TapGestureRecognizer();
                tap.NumberOfTapsRequired = 1;
                tap.Tapped += PlanetClick;
                label.GestureRecognizers.Add(tap);

                TwelfthHousePlanet.Children.Add(label);
            }
        }

        /// <summary>
        /// Handles every planet-label tap. The null check avoids raising the event when no
        /// subscriber is attached.
        /// </summary>
        private void PlanetClick(object sender, EventArgs e)
        {
            if (ClickPlanet != null)
            {
                ClickPlanet(sender, e);
            }
        }

        /// <summary>
        /// Used for sign or house taps; it raises ClickSign and passes the original sender and
        /// arguments through unchanged.
        /// </summary>
        private void HouseClick(object sender, EventArgs e)
        {
            if (ClickSign != null)
            {
                ClickSign(sender, e);
            }
        }

        /// <summary>
        /// Maps a planet to a short display text, mostly three letters, for example Mercury to
        /// "Mer". Moon keeps its full name, "Moon", because it is already short.
        /// </summary>
        public string GetNickName(PlanetEnu planetEnu)
        {
            if(planetEnu== PlanetEnu.Ascendant) return "Asc";
            if(planetEnu== PlanetEnu.Sun) return "Sun";
            if(planetEnu== PlanetEnu.Mercury) return "Mer";
            if(planetEnu== PlanetEnu.Venus) return "Ven";
            if(planetEnu== PlanetEnu.Mars) return "Mar";
            if(planetEnu== PlanetEnu.Jupiter) return "Jup";
            if(planetEnu== PlanetEnu.Saturn) return "Sat";
            if(planetEnu== PlanetEnu.Moon) return "Moon";
            if(planetEnu== PlanetEnu.Rahu) return "Rah";
            if(planetEnu== PlanetEnu.Ketu) return "Ket";
            // Uranus, Neptune and Pluto are included alongside the traditional bodies, so callers
            // can label them the same way.
            if(planetEnu== PlanetEnu.Uranus) return "Ura";
            if(planetEnu== PlanetEnu.Neptune) return "Nep";
            if(planetEnu== PlanetEnu.Pluto) return "Plu";

            // Any planet value not listed returns null. A caller that passes the result to
            // AddPlanetToHouse would then get a label with no text.
            return null;
        }
    }
}
