/*
 * Common contract for importing one product into a storage target.
 */
using TypedFactoryFacilityDemo.Entities;

namespace TypedFactoryFacilityDemo.Interfaces
{
    public interface IProductImporter
    {
        void ImportProduct(Product product);
    }
}
