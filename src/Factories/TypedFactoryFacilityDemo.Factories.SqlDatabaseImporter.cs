/*
 * Importer registered as SqlDataBaseImporter and used as the selector's fallback, writing a blank
 * line and then a green message that leaves green set.
 */
using System;
using TypedFactoryFacilityDemo.Entities;
using TypedFactoryFacilityDemo.Interfaces;

namespace TypedFactoryFacilityDemo.Factories
{
    public class SqlDatabaseImporter : IProductImporter
    {
        public void ImportProduct(Product product)
        {
            Console.WriteLine();
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Factory --> Import to Sql Database");
        }
    }
}
