/*
 * Registers with Windsor the two importers under distinct names, the selector and a typed factory
 * proxy, and the container finds this installer when the program installs from its own assembly.
 */
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using TypedFactoryFacilityDemo.Factories;
using TypedFactoryFacilityDemo.Interfaces;

namespace TypedFactoryFacilityDemo.Infrastructure
{
    public class WindsorInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Required for the AsFactory registration below.
            container.AddFacility<TypedFactoryFacility>();

            container.Register(Component.For<IProductImporter>()
                   .Named("BlobStorageImporter")
                   .ImplementedBy<TableStorageImporter>()
                   .LifestyleTransient());

            container.Register(Component.For<IProductImporter>()
                .Named("SqlDataBaseImporter")
                .ImplementedBy<SqlDatabaseImporter>()
                .LifestyleTransient());

            container.Register(Component.For<IFactorySelector>()
                .ImplementedBy<FactorySelector>()
                .LifestyleTransient());

            // With no class behind it, each GetX method resolves the component named X, so these
            // names must match the Named calls above.
            container.Register(Component.For<IImporterFactory>().AsFactory());
            

        }
    }
}
