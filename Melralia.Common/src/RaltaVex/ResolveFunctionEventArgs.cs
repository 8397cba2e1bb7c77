/*
 * Event-handler delegate taking a sender and a FreeBindingArgs.
 */
namespace RaltaVex
{
    public delegate void FreeBindingEventHandler(object sender, FreeBindingArgs e);
}
