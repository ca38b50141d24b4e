/*
 * Holds a fiscal document's carrier data and keeps only the digits of CPF_CNPJ and IE as they are
 * set.
 */
using Include.Core.Helper;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalTransportadoraTransportadoraViewModel
    {
        private string mCPF_CNPJ = "";
        /// <summary>
        /// A 14-digit value counts as CNPJ and any other non-empty value as CPF, so at most one of
        /// the two is non-empty; e.g. 11 digits show only as CPF.
        /// </summary>
        public string CNPJ => CPF_CNPJ == "" || CPF_CNPJ.Length != 14 ? "" : CPF_CNPJ;
        public string CPF => CPF_CNPJ == "" || CPF_CNPJ.Length == 14 ? "" : CPF_CNPJ;

        public string CPF_CNPJ
        {
            get
            {
                return mCPF_CNPJ;
            }

            set
            {
                mCPF_CNPJ = Strings.RetornaNumeros(value);
            }
        }

        public string Nome { get; set; }

        private string mIE = "";
        public string IE
        {
            get
            {
                return mIE;
            }
            set
            {
                mIE = Include.Core.Helper.Strings.RetornaNumeros(value);
            }
        }


        public string Endereco { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
    }
}
