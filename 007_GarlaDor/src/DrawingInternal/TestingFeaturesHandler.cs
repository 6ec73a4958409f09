namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// Whether the internal testing features of the drawing API may run: only while internal
    /// functions are tested (AreWeUnitTesting).
    /// </summary>
    internal static class TestingFeaturesHandler
    {
        internal static bool IsAvailable()
        {
            return AreWeUnitTesting.Value;
        }
    }
}
