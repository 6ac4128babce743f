/*
 * Picks an importer for a storage key by asking the container-supplied typed factory for one of
 * two named components, and the factory's Get methods do the resolving.
 */
using TypedFactoryFacilityDemo.Interfaces;
using TypedFactoryFacilityDemo.Structs;

namespace TypedFactoryFacilityDemo.Factories
{
    public class FactorySelector : IFactorySelector
    {
        private readonly IImporterFactory _factory;

        public FactorySelector(IImporterFactory factory)
        {
            _factory = factory;

        }
        public IProductImporter GetFactory(string storage)
        {
            // Any value other than Storage.AzureTableStorage, including null, falls through to the
            // SQL importer.
            switch (storage)
            {
                case Storage.AzureTableStorage:

                    // Resolves the component named BlobStorageImporter, which the installer maps
                    // to TableStorageImporter.
                    return _factory.GetBlobStorageImporter();
                    
                default:

                    return _factory.GetSqlDataBaseImporter();

            }
        }

        
    }
}
