using Xamarin.Forms;

namespace EvbeRa.Classes
{
    /// <summary>
    /// The search bar of the profile and city lists. It is a plain SearchBar; the pages style it
    /// with SearchBarStyle and run its SearchCommand through SearchBarTextChangedBehavior.
    /// </summary>
    public class CustomSearchBar : SearchBar
    {
    }
}
