/*
 * Typed factory contract that Windsor implements, and Destroy or Dispose releases resolved
 * importers.
 */
using System;

namespace TypedFactoryFacilityDemo.Interfaces
{
    public interface IImporterFactory :IDisposable
    {
        IProductImporter GetBlobStorageImporter();

        IProductImporter GetSqlDataBaseImporter();
        
        void Destroy(IProductImporter importer);
    }
}
