/*
 * Builds the rows of a legend that pairs each planet's short name with its full name, for a view
 * bound to KundliAbbData and Heading. The constructor sets the heading and starts BindKundliAbb
 * without waiting for it. BindKundliAbb creates five rows on a thread-pool thread through
 * GetKundliAbbData, then publishes the finished collection on the main thread. Until that callback
 * runs, KundliAbbData stays null, because its backing field is never initialised.
 */
using EvbeRa.Classes;
using EvbeRa.Models.KundliModel;
using HoroCalc202x.CalcManager;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace EvbeRa.ViewModel
{
    public class KundliAbbControlViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// Null until BindKundliAbb's main-thread callback assigns it, so bindings and readers must
        /// cope with null.
        /// </summary>
        private ObservableCollection<KundliAbbData> _kundliAbbData;
        private string _heading = string.Empty;

        #endregion Properties

        #region Constructors

        public KundliAbbControlViewModel()
        {
            Heading = Globals.InterfaceLangModel.Horoscope.P1.Note;

            // Not awaited, so the constructor returns at once and the rows arrive later through
            // the KundliAbbData setter.
            BindKundliAbb();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Declared async void, so callers cannot await its completion. Its only output is the
        /// KundliAbbData assignment queued at the end.
        /// </summary>
        public async void BindKundliAbb()
        {
            await Task.Run(async () =>
            {
                ObservableCollection<KundliAbbData> kundliAbbDatas = new ObservableCollection<KundliAbbData>();

                // Indexes 1 to 5 match the five cases in GetKundliAbbData. Rows 1 to 4 hold three
                // planets each, and row 5 holds only Rudra.
                for (var i = 1; i <= 5; i++)
                {
                    kundliAbbDatas.Add(GetKundliAbbData(i));
                }

                // The collection is filled off-thread and assigned whole on the main thread. The
                // bound view therefore sees one PropertyChanged on its own thread instead of five
                // separate item additions.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    KundliAbbData = kundliAbbDatas;
                });

            });
        }

        #endregion Methods

        #region Get Data
        /// <summary>
        /// Returns a new legend row for index. Values 1 to 4 fill Data1 to Data3. Any other value,
        /// including 0, negatives or 6, falls to the last branch, which sets only Data1 to Rudra
        /// and leaves Data2 and Data3 unset.
        /// </summary>
        public KundliAbbData GetKundliAbbData(int index)
        {
            KundliAbbData kundliAbbData = new KundliAbbData();

            // Only the exact string "English" selects enum-name labels. Every other language name,
            // including null, gets the fixed Devanagari names in the second branch.
            if (Globals.CurrentLangName == "English")
            {
                if (index == 1)
                {
                    PlanetEnu a = PlanetEnu.Ascendant;
                    PlanetEnu s = PlanetEnu.Sun;
                    PlanetEnu m = PlanetEnu.Mercury;
                    string a1 = Globals.GetPlanetNameInShort(a);
                    string s1 = Globals.GetPlanetNameInShort(s);
                    string m1 = Globals.GetPlanetNameInShort(m);
                    // Each cell is the short name, a dash, then the enum member's name from
                    // ToString; for index 1, Data1 ends in " - Ascendant".
                    kundliAbbData.Data1 = $"{a1} - {a}";
                    kundliAbbData.Data2 = $"{s1} - {s}";
                    kundliAbbData.Data3 = $"{m1} - {m}";
                }
                else if (index == 2)
                {
                    PlanetEnu v = PlanetEnu.Venus;
                    PlanetEnu m = PlanetEnu.Mars;
                    PlanetEnu j = PlanetEnu.Jupiter;
                    string v1 = Globals.GetPlanetNameInShort(v);
                    string m1 = Globals.GetPlanetNameInShort(m);
                    string j1 = Globals.GetPlanetNameInShort(j);
                    kundliAbbData.Data1 = $"{v1} - {v}";
                    kundliAbbData.Data2 = $"{m1} - {m}";
                    kundliAbbData.Data3 = $"{j1} - {j}";
                }
                else if (index == 3)
                {
                    PlanetEnu s = PlanetEnu.Saturn;
                    PlanetEnu m = PlanetEnu.Moon;
                    PlanetEnu r = PlanetEnu.Rahu;
                    string s1 = Globals.GetPlanetNameInShort(s);
                    string m1 = Globals.GetPlanetNameInShort(m);
                    string r1 = Globals.GetPlanetNameInShort(r);
                    kundliAbbData.Data1 = $"{s1} - {s}";
                    kundliAbbData.Data2 = $"{m1} - {m}";
                    kundliAbbData.Data3 = $"{r1} - {r}";
                }
                else if (index == 4)
                {
                    PlanetEnu k = PlanetEnu.Kethu;
                    PlanetEnu i = PlanetEnu.Indra;
                    PlanetEnu v = PlanetEnu.Varuna;
                    string k1 = Globals.GetPlanetNameInShort(k);
                    string i1 = Globals.GetPlanetNameInShort(i);
                    string v1 = Globals.GetPlanetNameInShort(v);
                    kundliAbbData.Data1 = $"{k1} - {k}";
                    kundliAbbData.Data2 = $"{i1} - {i}";
                    kundliAbbData.Data3 = $"{v1} - {v}";
                }
                else
                {
                    PlanetEnu r = PlanetEnu.Rudra;
                    string r1 = Globals.GetPlanetNameInShort(r);
                    kundliAbbData.Data1 = $"{r1} - {r}";
                }
            }
            else
            {
                // The short names still come from GetPlanetNameInShort, and only the text after
                // the dash is fixed here. Any change to which planets go in which row must be made
                // in both branches.
                if (index == 1)
                {
                    PlanetEnu a = PlanetEnu.Ascendant;
                    PlanetEnu s = PlanetEnu.Sun;
                    PlanetEnu m = PlanetEnu.Mercury;
                    string a1 = Globals.GetPlanetNameInShort(a);
                    string s1 = Globals.GetPlanetNameInShort(s);
                    string m1 = Globals.GetPlanetNameInShort(m);
                    kundliAbbData.Data1 = $"{a1} - लग्न";
                    kundliAbbData.Data2 = $"{s1} - सूर्य";
                    kundliAbbData.Data3 = $"{m1} - बुध";
                }
                else if (index == 2)
                {
                    PlanetEnu v = PlanetEnu.Venus;
                    PlanetEnu m = PlanetEnu.Mars;
                    PlanetEnu j = PlanetEnu.Jupiter;
                    string v1 = Globals.GetPlanetNameInShort(v);
                    string m1 = Globals.GetPlanetNameInShort(m);
                    string j1 = Globals.GetPlanetNameInShort(j);
                    kundliAbbData.Data1 = $"{v1} - शुक्र";
                    kundliAbbData.Data2 = $"{m1} - मंगल";
                    kundliAbbData.Data3 = $"{j1} - गुरु";
                }
                else if (index == 3)
                {
                    PlanetEnu s = PlanetEnu.Saturn;
                    PlanetEnu m = PlanetEnu.Moon;
                    PlanetEnu r = PlanetEnu.Rahu;
                    string s1 = Globals.GetPlanetNameInShort(s);
                    string m1 = Globals.GetPlanetNameInShort(m);
                    string r1 = Globals.GetPlanetNameInShort(r);
                    kundliAbbData.Data1 = $"{s1} - शनि";
                    kundliAbbData.Data2 = $"{m1} - चंद्र";
                    kundliAbbData.Data3 = $"{r1} - राहु";
                }
                else if (index == 4)
                {
                    PlanetEnu k = PlanetEnu.Kethu;
                    PlanetEnu i = PlanetEnu.Indra;
                    PlanetEnu v = PlanetEnu.Varuna;
                    string k1 = Globals.GetPlanetNameInShort(k);
                    string i1 = Globals.GetPlanetNameInShort(i);
                    string v1 = Globals.GetPlanetNameInShort(v);
                    kundliAbbData.Data1 = $"{k1} - केतु";
                    kundliAbbData.Data2 = $"{i1} - इंद्रा";
                    kundliAbbData.Data3 = $"{v1} - वरूण";
                }
                else
                {
                    PlanetEnu r = PlanetEnu.Rudra;
                    string r1 = Globals.GetPlanetNameInShort(r);
                    kundliAbbData.Data1 = $"{r1} - रुद्र";
                }
            }
            return kundliAbbData;
        }
        #endregion Get Data

        #region Getters And Setters

        public string Heading
        {
            get => _heading;
            set
            {
                _heading = value;
                OnPropertyChanged(nameof(Heading));
            }
        }

        /// <summary>
        /// Replaced wholesale rather than edited in place, so each assignment raises one change for
        /// the whole list.
        /// </summary>
        public ObservableCollection<KundliAbbData> KundliAbbData
        {
            get => _kundliAbbData;
            set
            {
                _kundliAbbData = value;
                OnPropertyChanged(nameof(KundliAbbData));
            }
        }
        #endregion
    }
}
