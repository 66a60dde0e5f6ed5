/*
 * Binds a native license check that Main calls before the app starts.
 */
using System.Runtime.InteropServices;

public class SoftwareLocking
{
    [DllImport("TELVINIALock.dll", EntryPoint = "?CheckAppLicense@@YAHH@Z")]
    public static extern int CheckAppLicense(int code);
}
