/*
 * Creates a new RemotingDataHelper on every call, so each instance returned here builds its own
 * invoker from the given context.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib.Remoting
{
    public class RemotingDataHelperFactory : IDataHelperFactory
    {
        public DataHelperBase CreateInstance(DataHelperContext context)
        {
            return new RemotingDataHelper(context);
        }
    }
}
