/*
 * Gives CityGroupBase a default constructor and a copy constructor that delegates to the base.
 */
namespace Elnedor.Data
{
    public class CityGroup : CityGroupBase
    {
        public CityGroup()
        {
        }

        public CityGroup(CityGroup src)
            : base(src)
        {
        }
    }
}
