// Stands in for the maker's calculation library: the muhurtha (auspicious time) part, HoroCalc202x.Muhurtha.
namespace HoroCalc202x.Muhurtha
{
    /// <summary>Named as a field type by the chart view model; nothing in the app calls into it.</summary>
    public partial class Muhurtha
    {
    }
}
