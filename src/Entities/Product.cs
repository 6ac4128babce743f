/*
 * Plain data holder for a product's name, stock flag, price, category id and origin.
 */
namespace TypedFactoryFacilityDemo.Entities
{
    public class Product
    {
        public string Name { get; set; }
        public bool IsOutOfStock { get; set; }
        public decimal Price { get; set; }
        public int CategoryId { get; set; }
        public string Origin { get; set; }
    }
}
