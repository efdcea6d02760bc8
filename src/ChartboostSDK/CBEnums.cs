namespace ChartboostSDK
{
	/// <summary>
	/// Click errors sent with <see cref="CBManager.didFailToRecordClick"> delegate
	/// </summary>
	public enum CBClickError
	{
		/// <summary>
		/// There was a problem with the URI provided by the server
		/// </summary>
		UriInvalid,
		/// <summary>
		/// The URI is valid but Unity cannot handle it.
		/// This can occur if a required App is not installed
		/// </summary>
		UriUnrecognized,
		/// <summary>
		/// User cancled the age gate
		/// </summary>
		AgeGateFailure,
		/// <summary>
		/// An internal error has occured. There should be an error printed to the console log
		/// If you see this error please file an issue at github.com/ChartBoost/CBUnitySDK/issues
		/// </summary>
		Internal,
	}
		
	/// <summary>
	/// The types of levels that exist for you to use with <see cref="Chartboost.cacheRewardedVideo(CBLevelType, int)"/> and <see cref="Chartboost.showRewardedVideo(CBLevelType, int)>"/>
	/// </summary>
	public enum CBLevelType 
	{
		/// <summary>
		/// The highest level the player has ever reached
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		/// <summary>
		/// The players current area (ie, atlantis, kitchen, etc)
		/// </summary>
		CURRENT_AREA,
		/// <summary>
		/// The character level, denotes when a player as leveled up
		/// </summary>
		CHARACTER_LEVEL,
		/// <summary>
		/// Other few sequential levels that follow a defined order
		/// </summary>
		OTHER_SEQUENTIAL,
		/// <summary>
		/// Other few non-sequential level types
		/// </summary>
		OTHER_NONSEQUENTIAL,
	}

	/// <summary>
	/// Control Chartboosts behvaior in regard to IOS status bar
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// Does nothing, causing the status bar to stay where it currently is
		Ignore,
		/// The behavior is system dependant, sometimes showing and sometimes hiding based on platform
		RespectButtons,
		/// Will always hide the status bar regardless of platform
		Respect,
	}
}
