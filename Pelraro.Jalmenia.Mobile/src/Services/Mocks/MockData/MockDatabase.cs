namespace Pelraro.Jalmenia.Mobile.Services.Mocks.MockData
{
    /// <summary>
    /// The mock services' data, one entry per kind of record, keyed by name (see MockDataInjuryReport).
    /// </summary>
    public static class MockDatabase
    {
        public static Dictionary<string, object> MockDb { get; } = new();
    }
}
