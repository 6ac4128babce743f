/*
 * String keys the factory selector uses to choose an importer.
 */
namespace TypedFactoryFacilityDemo.Structs
{
    public struct Storage 
    {
        public const string AzureTableStorage = "AzureTableStorage";
        public static string SqlDatabaseStorage = "SqlDatabaseStorage";

    }
}
