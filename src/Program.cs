/*
 * Console entry point that builds a Windsor container, resolves the selector, runs one SQL import
 * and one Azure table import, then waits for Enter before exiting.
 */
using Castle.Windsor;
using Castle.Windsor.Installer;
using System;
using TypedFactoryFacilityDemo.Entities;
using TypedFactoryFacilityDemo.Interfaces;
using TypedFactoryFacilityDemo.Structs;

namespace TypedFactoryFacilityDemo
{
    class Program
    {

        private static IWindsorContainer _container;
        private static IFactorySelector _factorySelector;

        static void Main(string[] args)
        {
                  
            // Must run first, because _container stays null until it does and the Resolve below
            // would throw.
            ResolveDependencies();

            _factorySelector = _container.Resolve<IFactorySelector>();            
                           

            // SqlDatabaseStorage has no matching case, so it reaches the selector's default SQL
            // branch.
            var sqlImporter = _factorySelector.GetFactory(Storage.SqlDatabaseStorage);

            sqlImporter.ImportProduct(new Product());

            var azureTableImporter = _factorySelector.GetFactory(Storage.AzureTableStorage);

            azureTableImporter.ImportProduct(new Product());

            Console.ReadLine();
          
        }

        public static void ResolveDependencies()
        {
            _container = new WindsorContainer();

            _container.Install(FromAssembly.This());

        }
    }
}
