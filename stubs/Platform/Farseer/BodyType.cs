// Small replacement for Farseer Physics (no package is served): kinds of body.
namespace FarseerPhysics.Dynamics
{
    /// <summary>
    /// Static bodies never move; kinematic bodies move by their velocity only; dynamic bodies
    /// react to gravity, forces, impulses and collisions.
    /// </summary>
    public enum BodyType
    {
        Static,
        Kinematic,
        Dynamic
    }
}
