using EvbeRa.Interfaces;
using Xamarin.Forms;

namespace EvbeRa.Models.datamodel
{
    public class AppStartModel
    {
        /// <summary>
        /// The stored start count, read through ISQLite.
        /// </summary>
        public static AppStart Get()
        {
            return DependencyService.Get<ISQLite>().Get();
        }
    }
}
