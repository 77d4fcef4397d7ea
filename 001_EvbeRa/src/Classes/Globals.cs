using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace EvbeRa.Classes
{
    /// <summary>
    /// App-wide state: storage, the current language and its texts, the signed-in account and the
    /// chart of the profile being viewed.
    /// </summary>
    public static class Globals
    {
        #region Storage and language

        #endregion

        #region Horoscope

        #endregion

        #region Account

        #endregion

        #region App store

        #endregion

        #region Older screens

        #endregion
    }
}
