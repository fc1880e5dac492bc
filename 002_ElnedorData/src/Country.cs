/*
 * A CountryBase built from an ISO name, passed unchanged to the base constructor.
 */
using AAD.Utility;

namespace Elnedor.Data
{
    public class Country: CountryBase
    {
        public Country(string isoName) :base(isoName)
        {
        }
    }
}
