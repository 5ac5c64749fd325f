/*
 * Defines two states, and Idle is zero, so it is the default value.
 */
namespace FlashLoader_PRJ.View
{
    public enum ExtFlashState
    {
        Idle, Ready
    }
}
