/*
 * Delegate signatures for sub-item events and for when sub-item editing ends.
 */
namespace DtmUserInterface
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
}
