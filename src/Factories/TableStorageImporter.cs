/*
 * Importer registered as BlobStorageImporter that writes a blank line and then a blue message,
 * leaving the console foreground blue afterwards.
 */
using System;
using TypedFactoryFacilityDemo.Entities;
using TypedFactoryFacilityDemo.Interfaces;

namespace TypedFactoryFacilityDemo.Factories
{
    public class TableStorageImporter : IProductImporter
    {
        public void ImportProduct(Product product)
        {
            Console.WriteLine();
            Console.ForegroundColor = ConsoleColor.Blue;
            Console.WriteLine("Factory --> Import to Azure Blob Storage");
        }
    }
}
