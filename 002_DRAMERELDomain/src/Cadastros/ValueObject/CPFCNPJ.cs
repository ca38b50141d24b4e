using System.Linq;

namespace DRAMEREL.Domain.Cadastros.ValueObject
{
    /// <summary>
    /// A CPF (11 digits) or CNPJ (14 digits) document. Only the digits are kept, so the stored
    /// value fits the 14-character columns and can be compared as typed by any caller.
    /// </summary>
    public class CPFCNPJ
    {
        protected CPFCNPJ()
        {
        }

        /// <summary>
        /// Punctuation is dropped ("123.456.789-09" becomes "12345678909"); null becomes "".
        /// </summary>
        public CPFCNPJ(string documento)
        {
            Documento = new string((documento ?? "").Where(char.IsDigit).ToArray());
        }

        public string Documento { get; private set; }

        /// <summary>
        /// True for an empty document (the document is optional: a customer may have none) and for
        /// a CPF or CNPJ whose check digits are right; false for anything else.
        /// </summary>
        public bool DocumentoValido
        {
            get
            {
                if (string.IsNullOrEmpty(Documento))
                    return true;

                if (Documento.Length == 11)
                    return CpfValido(Documento);

                if (Documento.Length == 14)
                    return CnpjValido(Documento);

                return false;
            }
        }

        private static bool CpfValido(string cpf)
        {
            // A run of one repeated digit passes the arithmetic but is not a real CPF.
            if (cpf.Distinct().Count() == 1)
                return false;

            return DigitoVerificador(cpf.Substring(0, 9), new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == cpf[9] - '0'
                && DigitoVerificador(cpf.Substring(0, 10), new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == cpf[10] - '0';
        }

        private static bool CnpjValido(string cnpj)
        {
            if (cnpj.Distinct().Count() == 1)
                return false;

            return DigitoVerificador(cnpj.Substring(0, 12), new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == cnpj[12] - '0'
                && DigitoVerificador(cnpj.Substring(0, 13), new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == cnpj[13] - '0';
        }

        /// <summary>
        /// Modulo 11: the weighted sum's remainder below 2 gives 0, otherwise 11 minus it.
        /// </summary>
        private static int DigitoVerificador(string digitos, int[] pesos)
        {
            int soma = 0;
            for (int i = 0; i < pesos.Length; i++)
                soma += (digitos[i] - '0') * pesos[i];

            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
