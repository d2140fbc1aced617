/*
 * Declares a parameterless, void-returning delegate type visible only within this assembly.
 */
namespace JaldaVio
{
    internal delegate void ActionTaskCompletedDelegate();
}
