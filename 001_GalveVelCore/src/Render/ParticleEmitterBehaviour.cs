namespace GalveVel.Core.Render
{
    /// <summary>
    /// Flags of an emitter's Behaviour word; ParticleEmitterType tests each bit on its own.
    /// </summary>
    [System.Flags]
    public enum ParticleEmitterBehaviour : uint
    {
        None = 0x000,
        AlterColorsThree = 0x001,
        AlterColorsAmbient = 0x002,
        AlterVelocityRelated = 0x004,
        AlterAngleCircularSpread = 0x008,
        AlterAngleFixed = 0x010,
        AlterLaunchSingleShot = 0x020
    }
}
