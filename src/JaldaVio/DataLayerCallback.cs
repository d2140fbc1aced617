/*
 * Declares a no-argument callback that is run when a licence check has an answer, and whose target
 * must be the map control.
 */
namespace JaldaVio
{
    internal delegate void DataLayerCallback();
}
