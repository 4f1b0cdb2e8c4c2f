/*
 * Settings type for store providers, adding nothing to GameServiceSettings.
 */
namespace GalveVel.Core.Services
{
    public class StoreServiceSettings : GameServiceSettings
    {
    }
}
