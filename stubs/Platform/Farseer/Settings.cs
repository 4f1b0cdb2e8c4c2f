// Small replacement for Farseer Physics (no package is served): the tuning constants of this
// replacement's world step. Callers only import the namespace.
namespace FarseerPhysics
{
    /// <summary>
    /// Constants used by <see cref="FarseerPhysics.Dynamics.World.Step"/>.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Distance, in simulation units, within which a contact that has begun is still
        /// counted as touching; it keeps a resting body from starting a new contact each step.
        /// </summary>
        public const float LinearSlop = 0.005f;

        /// <summary>
        /// A moving circle advances at most this fraction of its radius per sub-step, so it
        /// cannot pass through a thin edge between two checks.
        /// </summary>
        public const float MaxSubStepRadiusFraction = 0.5f;

        /// <summary>
        /// Upper bound on the sub-steps of one body in one step.
        /// </summary>
        public const int MaxSubSteps = 256;
    }
}
