using System;

namespace GalveVel.Core.Network
{

    /// <summary>
    /// Represents the game client: the other end of a GameServer. The game context only keeps the
    /// client that the game registers with GameContext.SetGameClient and hands it out as
    /// NetworkClient; nothing in the game calls into it yet.
    /// </summary>
    public class GameClient
    {
    }
}
