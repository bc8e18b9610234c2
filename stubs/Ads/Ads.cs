// Stand-ins for the ad services (not rebuilt): AdManager keeps which ads show; nothing in the
// stand-in ever plays a movie or fires its event, only a test's own call may.
using System;
using System.Collections.Generic;

public class AdManager
{
	public readonly HashSet<string> showing = new HashSet<string>();

	public void BannerShow(string name)
	{
		showing.Add(name);
	}

	public void BannerHide(string name)
	{
		showing.Remove(name);
	}

	public void RectangleShow(string name)
	{
		showing.Add(name);
	}
}

namespace Ad.Extension
{
	public enum MovieState { FINISH, SKIP }

	public static class AdInterstitial
	{
		public static event Action<string, MovieState, object> OnMovieEvent;

		internal static void Reset()
		{
			OnMovieEvent = null;
		}

		/// <summary>For a test only: a movie ad reports its state.</summary>
		public static void RaiseMovieEvent(string movie_type, MovieState state)
		{
			if (OnMovieEvent != null) {
				OnMovieEvent(movie_type, state, null);
			}
		}
	}
}
