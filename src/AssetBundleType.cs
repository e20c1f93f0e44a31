namespace Galmeza
{
	/// <summary>
	/// The kinds of asset bundle; each name is the folder of its assets, so the names stay lower case.
	/// </summary>
	public enum AssetBundleType
	{
		animation,
		attribute,
		cards,
		clearemblem,
		cooperationboss,
		emblem,
		fesimage,
		fesimagesml,
		gashabanner,
		gashabutton,
		gashastamp,
		gashaview,
		homebanner,
		homeinfomation,
		hpcover,
		itemicon,
		limitbreakbonus,
		logo,
		logosmall,
		logosmalllight,
		partybanner,
		partytutorial,
		posessiondeckimg,
		shop,
		spshopimage,
		stageimage,
		stepupgasha,
		textures,
		titlebanner,
		tutorial,
		tutorialmask,
		uibackground,
		warsbanner,
		warsstamp,
	}
}
