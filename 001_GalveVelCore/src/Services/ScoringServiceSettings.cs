/*
 * Scoring settings add an API key and a game ID.
 */
using GalveVel.Core.Helpers;

namespace GalveVel.Core.Services
{
	public class ScoringServiceSettings : GameServiceSettings
	{
		public string ApiKey { get; set; }
		public string GameID { get; set; }
	}
}
