/*
 * Names the two UI font modes: Shared and Proportional.
 */
namespace IxvaTor.Shared.Message
{
    public enum UiFontMode
    {
        Shared,
        Proportional
    }
}
