/*
 * Declares the handler signature for CityInfo events carrying CityInfoPanelCityInfoEventArgs.
 */
namespace Elnedor.Controls
{
	public delegate void	CityInfoPanelCityInfoEventHandler( object sender, CityInfoPanelCityInfoEventArgs e);
}
