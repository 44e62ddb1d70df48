// Stand-in for BatchPatch's registration (licence) server, which cannot be had here.
// It confirms no registration: every registration text is refused, so the trial's expiry stays in force.
namespace Stubs
{
    internal static class RegistrationServer
    {
        internal static bool Confirms(string registrationText) => false;
    }
}
