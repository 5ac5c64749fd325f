/*
 * Defines three modes, and NoConnection is zero, so it is the default value.
 */
namespace FlashLoader_PRJ.Util.FlashControl
{
    public enum FlashControlMode
    {
        NoConnection, SystemConnection, FlashConnection
    }
}
