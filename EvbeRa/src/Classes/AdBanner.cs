using Xamarin.Forms;

namespace EvbeRa.Classes
{
    /// <summary>
    /// Holds the place of the ad banner at the foot of the pages. The ad service itself is not
    /// part of the app, so this is a plain, empty view of the size the pages give it.
    /// </summary>
    public class AdBanner : View
    {
    }
}
