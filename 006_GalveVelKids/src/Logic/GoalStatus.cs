/*
 * Three goal check outcomes, numbered 0 to 2, with ContinuePlaying as the zero default.
 */
namespace GalveVel.Kids.Logic
{
    public enum GoalStatus
    {
        ContinuePlaying = 0,
        YouHaveFailed = 1,
        YouSucceeded = 2
    }
}
