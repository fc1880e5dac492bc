/*
 * Declares the handler signature for collection events: a sender plus CollectionEventArgs.
 */
using AAD.Utility;

namespace Elnedor.Data
{
    public delegate void CollectionEventHandler(object sender, CollectionEventArgs e);
}
