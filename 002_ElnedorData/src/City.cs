/*
 * Concrete city type; constructing one loads its record by id through the base class.
 */
namespace Elnedor.Data
{
	public class City : CityBase
	{
		public City(int id) : base(id)
		{
		}
	}
}
