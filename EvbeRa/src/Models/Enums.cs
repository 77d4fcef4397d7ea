/*
 * Defines enumerations for horoscope mode, chart region style, page identity and sign-in platform.
 * Each starts at 1, so a default-initialized value of 0 matches no named member.
 */
namespace EvbeRa.Models
{
	public enum HoroMode
	{
		Horoscope = 1,
		Varshaphala,
	}

	public enum KundaliRegionStyle
	{
		NorthIndian = 1,
		SouthIndian,
		EastIndian
	}

	public enum PageNameEnum
	{
		BirthDetails=1,
		AstrologyBasic,
		BirthKundali,
		PlanetaryPositions,
		AuspiciousGemstones,
		EffectivenessOfGemstones,
		GemstoneForLuck,
		GemstoneForMentalPeace,
		GemstoneForHealth,
		GemstoneForFamilyWelfare,
		GemstoneForIncome,
		GemstoneForChildren,
		GemsForLuck,
		GemsForMentalPeace,
		GemsForBody,
		GemsForFamily,
		GemsForIncome,
		GemsForChild,
	}

	public enum AuthPlatform
	{
		Gmail = 1,
		Facebook,
		Email
	}


}
