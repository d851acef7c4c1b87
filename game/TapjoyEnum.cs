using System.ComponentModel;

public enum TapjoyViewType
{
	//Initial view. It displays all of your published offers.
    OFFERWALL,

	//A fullscreen advertisement.
	FULL_SCREEN_AD,

	//Daily reward video.
	DAILY_REWARD_AD,

	//Promoted video
	VIDEO_AD,
}

public enum TapjoyDisplayAdSize
{
	/// <summary>
	/// The description holds the ad size as a width-by-height string.
	/// </summary>
	[DescriptionAttribute("320x50")]
	SIZE_320X50,
	[DescriptionAttribute("640x100")]
	SIZE_640X100,
	[DescriptionAttribute("768x90")]
	SIZE_768X90,
}
