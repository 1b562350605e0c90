using System.Globalization;

namespace DorneRix.Akin.SearchMatch
{
    /// <summary>
    ///   The language and region a reference set belongs to: the user's current culture.
    /// </summary>
    public class GeoLinguisticCulture
    {
        public GeoLinguisticCulture()
        {
            Name = CultureInfo.CurrentCulture.Name;
        }

        public string Name { get; set; }
    }
}
