/*
 * Holds six settable string properties with no validation or defaults, so any property not
 * assigned stays null.
 */
namespace BraveTra.Common
{
    public class Tls_tran_PasswdUpdateIn
    {
        public string User_token { get; set; }
        public string Auth_id { get; set; }
        public string Operator_code { get; set; }
        public string Operator_no { get; set; }
        public string Operator_pwd { get; set; }
        public string New_password { get; set; }
    }
}
