/*
 * Declares a delegate taking a string and object array, returning bool.
 */
using Melralia.Security.WindowsAPI;
namespace Melralia.Browser.Helpers
{
    internal delegate bool BoolDelegate(string x, object[] y);
}
