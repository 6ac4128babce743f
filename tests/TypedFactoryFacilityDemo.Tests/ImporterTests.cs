/*
 * Tests the demo program's Windsor wiring and its importers. Most tests build a container from the
 * installers in the program assembly, then resolve the selector or the typed factory. The console
 * tests run code through CaptureOutput and compare the captured text exactly.
 */
using System;
using System.IO;
using Castle.Windsor;
using Castle.Windsor.Installer;
using TypedFactoryFacilityDemo.Entities;
using TypedFactoryFacilityDemo.Factories;
using TypedFactoryFacilityDemo.Infrastructure;
using TypedFactoryFacilityDemo.Interfaces;
using TypedFactoryFacilityDemo.Structs;
using Xunit;

namespace TypedFactoryFacilityDemo.Tests
{
    /// <summary>
    /// One class, so the tests that swap Console.In/Out or read the colour never run in parallel.
    /// </summary>
    public class ImporterTests
    {
        /// <summary>
        /// Expected strings use the platform newline, so they match whatever WriteLine emits on
        /// this OS.
        /// </summary>
        private static readonly string _n = Environment.NewLine;

        private static IWindsorContainer InstallFromProgramAssembly()
        {
            // Each call builds a new container, so tests share no component instances.
            return new WindsorContainer().Install(FromAssembly.Containing<WindsorInstaller>());
        }

        private static string CaptureOutput(Action action, string input = "")
        {
            // The original streams are saved so the finally block can restore them even when the
            // action throws. Otherwise later tests would write into a discarded StringWriter.
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            var output = new StringWriter();
            // The default input is empty, so a read returns end of input instead of waiting on the
            // real console.
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        [Fact]
        public void MainImportsToSqlThenAzureAndReturnsOnEnter()
        {
            // Main is found through the assembly that holds FactorySelector. It is invoked with an
            // empty args array, with one newline as its only input.
            var entryPoint = typeof(FactorySelector).Assembly.EntryPoint;

            string output = CaptureOutput(
                () => entryPoint.Invoke(null, new object[] { new string[0] }), _n);

            Assert.Equal(_n + "Factory --> Import to Sql Database" + _n
                + _n + "Factory --> Import to Azure Blob Storage" + _n, output);
        }

        [Fact]
        public void SelectorPicksImporterByStorageName()
        {
            var selector = InstallFromProgramAssembly().Resolve<IFactorySelector>();

            Assert.IsType<TableStorageImporter>(selector.GetFactory(Storage.AzureTableStorage));
            Assert.IsType<SqlDatabaseImporter>(selector.GetFactory(Storage.SqlDatabaseStorage));
        }

        [Fact]
        public void TypedFactoryResolvesByNameReleasesAndRefusesOnceDisposed()
        {
            var factory = InstallFromProgramAssembly().Resolve<IImporterFactory>();

            var blob = factory.GetBlobStorageImporter();
            Assert.IsType<TableStorageImporter>(blob);
            // Two calls give different objects, so this importer is not shared between
            // resolutions.
            Assert.NotSame(blob, factory.GetBlobStorageImporter());
            Assert.IsType<SqlDatabaseImporter>(factory.GetSqlDataBaseImporter());

            factory.Destroy(blob);
            factory.Dispose();

            // Once disposed, the factory throws on any further resolve call.
            Assert.Throws<ObjectDisposedException>(() => factory.GetSqlDataBaseImporter());
        }

        [Theory]
        [InlineData(typeof(SqlDatabaseImporter), "Factory --> Import to Sql Database", ConsoleColor.Green)]
        [InlineData(typeof(TableStorageImporter), "Factory --> Import to Azure Blob Storage", ConsoleColor.Blue)]
        public void ImporterWritesItsLineInItsColour(Type importerType, string line, ConsoleColor colour)
        {
            // The importer is built without the container, so its type needs a public
            // parameterless constructor.
            var importer = (IProductImporter)Activator.CreateInstance(importerType);

            string output = CaptureOutput(() => importer.ImportProduct(new Product()));

            Assert.Equal(_n + line + _n, output);
            // CaptureOutput does not reset the foreground colour, so it still holds the value the
            // importer set.
            Assert.Equal(colour, Console.ForegroundColor);
        }
    }
}
