namespace ChartboostSDK 
{
	/// <summary>
	/// Explicit numbers fix each member's integer value. Renumbering changes what a stored or
	/// passed value means.
	/// </summary>
	public enum CBClickError
	{
		UriInvalid		= 0,
		UriUnrecognized	= 1,
		AgeGateFailure	= 2,
		Internal 		= 3
	}
	
	/// <summary>
	/// Starts at 1, so default(CBLevelType) is not a named member.
	/// </summary>
	public enum CBLevelType 
	{
		HIGHEST_LEVEL_REACHED	= 1,
		CURRENT_AREA			= 2,
		CHARACTER_LEVEL			= 3,
		OTHER_SEQUENTIAL		= 4,
		OTHER_NONSEQUENTIAL		= 5
	}
	
	public enum CBStatusBarBehavior 
	{
		//Do not hide for Chartboost UIView and do not restore status bar to original state
		Ignore			 = 0,
		
		//Show or hide due to Chartboost UIView, but do not restore status bar to original state
		RespectButtons	 = 1,
		
		//Show or hide due to Chartboost UIView and restore status bar to original state
		Respect			 = 2
	}
}
