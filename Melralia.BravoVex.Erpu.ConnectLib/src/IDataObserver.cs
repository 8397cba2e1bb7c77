/*
 * Declares the callbacks that DataHelperManager makes around every data call.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib
{
    public interface IDataObserver
    {
        void ConnectionStart();

        void ConnectionEnd();       
    }
}
