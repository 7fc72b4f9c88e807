/*
 * Declares an internal delegate for handlers receiving a sender and property-change arguments.
 */
namespace C1.Web.Dalveno.Juice.WijSplitter
{
    internal delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs eArgs);
}
