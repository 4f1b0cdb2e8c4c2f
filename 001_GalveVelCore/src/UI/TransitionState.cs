/*
 * Four transition states numbered zero to three in declared order.
 */
namespace GalveVel.Core.UI
{
    public enum TransitionState
    {
        Opening,
        Opened,
        Closing,
        Closed
    }
}
