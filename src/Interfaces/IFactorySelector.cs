/*
 * Maps a storage key string to an importer instance.
 */
namespace TypedFactoryFacilityDemo.Interfaces
{
    interface IFactorySelector
    {
        IProductImporter GetFactory(string storage);
    }
}
