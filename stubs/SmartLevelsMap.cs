// Replacement for the levels-map plug-in: the stars won on each level, kept in PlayerPrefs.
using UnityEngine;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
	public interface IMapProgressManager
	{
		int LoadLevelStarsCount (int level);

		void SaveLevelStarsCount (int level, int starsCount);
	}

	public class PlayerPrefsMapProgressManager : IMapProgressManager
	{
		static string Key (int level) {
			return "MapLevelStars" + level;
		}

		public int LoadLevelStarsCount (int level) {
			return PlayerPrefs.GetInt (Key (level), 0);
		}

		public void SaveLevelStarsCount (int level, int starsCount) {
			PlayerPrefs.SetInt (Key (level), starsCount);
		}
	}

	public static class LevelsMap
	{
		static readonly IMapProgressManager progress = new PlayerPrefsMapProgressManager ();

		public static bool IsStarsEnabled () {
			return true;
		}

		public static void CompleteLevel (int level) {
			CompleteLevel (level, 1);
		}

		/// <summary>
		/// A level keeps the best count of stars it has been completed with.
		/// </summary>
		public static void CompleteLevel (int level, int starsCount) {
			if (starsCount > progress.LoadLevelStarsCount (level))
				progress.SaveLevelStarsCount (level, starsCount);
			PlayerPrefs.Save ();
		}
	}
}
