namespace Pelnelix.Lib.SW.EventHandling
{
    /// <summary>
    /// Result codes returned to SolidWorks by the event handlers.
    /// </summary>
    internal static class Constants
    {
        // Esito positivo di una notifica.
        public const int S_OK = 0;
    }
}
