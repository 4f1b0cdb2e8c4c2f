/*
 * Twenty named actions, listed alphabetically except SelectPlayer, which comes last.
 */
namespace GalveVel.Core.View
{
    public enum DirectorAction
    {
        BackToHome,
        ChangeChapter,
        ChangeEpisode, 
        ChangeLevel,
        ChangeMode,
        EndLevel,
        LoadState,
        Pause,
        PlayLevel,
        Quit,
        SaveState,
        ShowAbout,
        ShowCinematic,
        ShowGames,
        ShowHelp,
        ShowHint,
        ShowLeaderboard,
        ShowLoading,
        ShowReview,
        /// <summary>
        /// Its underlying value is nineteen, the highest in the enum.
        /// </summary>
        SelectPlayer
    }
}
