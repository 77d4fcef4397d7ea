/*
 * Holds the text results of an astrological profile as a value type; every field is a string, so
 * each is null in a default instance.
 */
namespace EvbeRa.Models
{
	public struct AstroData
	{
		public string Lagna;
		public string LagnaLord;
		public string Rashi;
		public string RashiLord;
		public string Nakshatra;
		public string NakshatraLord;
		public string Charan;
		public string Nadi;
		public string NadiPada;
		public string Tithi;
		public string Paya;
		public string Yoga;
		public string Karan;
		public string Varna;
		public string Tatwa;
		public string Vashya;
		public string Yoni;
		public string Vihaga;
		public string Gana;
		public string Firstletter;
		public string Sunsign;
	}
}
