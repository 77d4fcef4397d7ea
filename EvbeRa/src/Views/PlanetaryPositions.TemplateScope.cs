/*
 * Declares a private nested holder in the PlanetaryPositions view that pairs an object array with
 * a PlanetaryPositions reference and has no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using System.Runtime.CompilerServices;
using EvbeRa;
using EvbeRa.Models;

namespace EvbeRa.Views
{
    public partial class PlanetaryPositions : ContentView
    {
        private sealed partial class TemplateScope
        {
            internal object[] parentValues;
            internal PlanetaryPositions root;

            /// <summary>
            /// The empty constructor leaves both fields null until they are assigned.
            /// </summary>
            public TemplateScope()
            {
            }
        }
    }
}
