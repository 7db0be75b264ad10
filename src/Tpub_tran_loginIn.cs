/*
 * Carries an operator number and password as input to a login, and the password setter enforces a
 * length limit.
 */
namespace BraveTra.Common
{
    public class Tpub_tran_loginIn
    {
        private string _operatorNo;
        private string _operatorPwd;

        public string OperatorNo
        {
            get { return this._operatorNo; }

            set { this._operatorNo = value; }
        }

        public string OperatorPwd
        {
            get { return this._operatorPwd; }

            set
            {
                // A null password is stored as an empty string, so the getter never returns null
                // through this setter.
                if (value == null) value = "";

                // The limit counts UTF-16 chars, so a 64-char password is accepted and a 65-char
                // one throws before the field changes.
                if (value.ToCharArray().Length > 64)
                {
                    throw new ServiceInputException<string>(value, "出错字段的字段名！", "违反长度风格的具体错误信息！");
                }
                this._operatorPwd = value;
            }
        }

        public Tpub_tran_loginIn()
        {
            this._operatorNo = "";
            this._operatorPwd = "";
        }
    }
}
