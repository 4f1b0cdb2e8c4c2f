/*
 * Three pipeline stages: HandleInput, Update and Draw, numbered zero to two.
 */
namespace GalveVel.Core.View
{
    public enum ViewPipelineType
    {
        HandleInput,
        Update,
        Draw
    }
}
