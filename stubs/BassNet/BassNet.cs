// Stand-in for Bass.Net's registration: the stand-in has no splash screen to hide, so the key is taken as given and checked by nobody.
namespace Un4seen.Bass;

public static class BassNet
{
    public static void Registration(string email, string registrationKey)
    {
    }
}
