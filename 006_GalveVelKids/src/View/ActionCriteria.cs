/*
 * Two criteria, Translation and Duration, with the implicit values 0 and 1.
 */
namespace GalveVel.Kids.View
{
    public enum ActionCriteria
    {
        Translation,
        Duration
    }
}
