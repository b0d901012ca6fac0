/*
 * Two empty event argument types: the end-of-editing kind extends the sub-item kind.
 */
using System;

namespace DtmUserInterface
{
    public class SubItemEventArgs : EventArgs
    {
    }

    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
    }
}
