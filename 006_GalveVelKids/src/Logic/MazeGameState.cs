namespace GalveVel.Kids.Logic
{
    /// <summary>
    /// Questa enumerazione definisce gli eventi speciali della partita
    /// </summary>
    public enum MazeGameState
    {
        /// <summary>
        /// Phases of a maze match, in the order listed.
        /// </summary>
        Begin = 0,
        Starting = 1,
        Playing = 2,
        ReachingEnd = 3,
        Ending = 4,
        Ended = 5
    }
}
