/// <summary>
/// Defines the option values used to describe a banner advert: targeting by month and gender, the
/// banner size, an orientation, and where the banner is anchored on screen. The enums hold no
/// logic. Members number from 0 in declaration order, so the first member, such as JANUARY,
/// UNKNOWN, BANNER or CENTER_VERTICAL, is each type's default value.
/// </summary>
public enum AdMonth
{
	JANUARY, FEBRUARY, MARCH,
	APRIL, MAY, JUNE, JULY,
	AUGUST, SEPTEMBER, OCTOBER,
	NOVEMBER, DECEMBER
}

public enum AdGender
{
	UNKNOWN, MALE, FEMALE
}

public enum AdSize
{
	BANNER, // 320x50 Standard Banner for Phones and Tablets
	IAB_MRECT, // 300x250 IAB Medium Rectangle for Phones and Tablets
	IAB_BANNER, // 468x60 IAB Full-Size Banner for Tablets
	IAB_LEADERBOARD, // 728x90 IAB Leaderboard for Tablets
	SMART_BANNER, // Adapts to 320x50 (Phones) 468x60 (Tablets) or 728x90 (Tablets)
				  // See http://github.com/googleads/googleads-mobile-plugin-unity#smart-banners
}

public enum AdOrientation
{
	HORIZONTAL, VERTICAL
}

// Use this to specify the banner view's location using a vertical parameter.
// For example, you could have it be centered at the top by specifying TOP and CENTER_HORIZONTAL.
public enum AdVerticalPosition {
	CENTER_VERTICAL, // Positions the banner view vertaically centered.
	TOP, // Positions the banner view at the top.
	BOTTOM // Positions the banner view at the bottom.
}

// Use this to specify the banner view's location using a horiztonal parameter.
// For example, you could have it be centered at the top by specifying TOP and CENTER_HORIZONTAL.
public enum AdHorizontalPosition {
	CENTER_HORIZONTAL, // Positions the banner view horizontally centered.
	LEFT, // Positions the banner view at the left.
	RIGHT // Positions the banner view at the right.
}
