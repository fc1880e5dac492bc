/*
 * Declares the handler signature for toolbar button clicks with ToolbarButtonClickEventArgs.
 */
namespace Elnedor.Controls
{
	public delegate void	ToolbarButtonClickEventHandler( object sender, ToolbarButtonClickEventArgs e);
}
