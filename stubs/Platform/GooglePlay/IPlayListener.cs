// Plain stand-in for the Google Play in-app billing binding (Android.Play.InAppBilling): the
// listener told when the billing service connects and disconnects.
namespace Android.Play.InAppBilling
{
    public interface IPlayListener
    {
        void Connected();

        void Disconnected();
    }
}
