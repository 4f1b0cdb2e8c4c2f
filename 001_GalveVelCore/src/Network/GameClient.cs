namespace GalveVel.Core.Network
{
    /// <summary>
    /// Represents the client side of a networked game, the counterpart of
    /// <see cref="GalveVel.Core.Network.GameServer"/>. GameContext only holds it
    /// (SetGameClient, NetworkClient); nothing in the game calls any member of it yet.
    /// </summary>
    public class GameClient
    {
    }
}
