/*
 * Carries the result of a login as a user token, an auth id and an operator number.
 */
using System.Diagnostics;

namespace BraveTra.Common
{
    public class Tpub_tran_loginOut
    {
        private string _userToken;
        private string _authId;

        /// <summary>
        /// Hidden from debugger variable windows, though the public OperatorNo property still
        /// exposes the same value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operatorNo;

        public string UserToken
        {
            get { return this._userToken; }

            set { this._userToken = value; }
        }

        public string AuthId
        {
            get { return this._authId; }

            set { this._authId = value; }
        }

        public string OperatorNo
        {
            get { return this._operatorNo; }

            set { this._operatorNo = value; }
        }

        /// <summary>
        /// Only the token and auth id start as empty strings; the operator number stays null until
        /// it is set.
        /// </summary>
        public Tpub_tran_loginOut()
        {
            this._userToken = "";
            this._authId = "";
        }
    }
}
