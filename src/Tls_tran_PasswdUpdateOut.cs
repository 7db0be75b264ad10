/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace BraveTra.Common
{
    public class Tls_tran_PasswdUpdateOut
    {
    }
}
