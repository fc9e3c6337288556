/*
 * Names two activation link kinds: the welcome message and the password reset.
 */
namespace Renraro.Model
{
    public enum ActivationLinkExpiryKind
    {
        WelcomeMessage = 0,
        ResetPassword = 1
    }
}
