/*
 * Declares an empty internal class, visible only inside this assembly.
 */
namespace SelriVel.WindowPowerShellCMDLetManager
{
    internal class Template
    {
    }
}
