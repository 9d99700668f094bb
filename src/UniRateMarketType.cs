/// <summary>
/// Helper class to select of two
/// the most popular market types
/// </summary>
public enum UniRateMarketType
{
	/// <summary>
	/// Google play marcket type (default)
	/// </summary>
	GooglePlay,
	
	/// <summary>
	/// Amazon Appstore market type
	/// </summary>
	AmazonAppstore,
}
