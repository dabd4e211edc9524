// Stand-in for the second ad network's utility namespace: the game's bridges only name it.
namespace AudienceNetwork.Utility
{
	public static class AdUtility
	{
	}
}
