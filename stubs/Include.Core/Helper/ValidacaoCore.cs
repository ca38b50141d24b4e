// Part of the replacement of the maker's library Include.Core (written from the call sites).
namespace Include.Core.Helper
{
    /// <summary>
    /// Validations used before writing codes into fiscal documents.
    /// </summary>
    public static class ValidacaoCore
    {
        /// <summary>
        /// True when the text is a GTIN (EAN-8, UPC-A/GTIN-12, EAN-13 or GTIN-14) whose last digit
        /// is the modulo-10 check digit of the others: from the right, weights 3 and 1 alternate.
        /// </summary>
        public static bool CodigoBarrasValido(string codigoBarras)
        {
            if (string.IsNullOrEmpty(codigoBarras))
                return false;

            var tamanho = codigoBarras.Length;
            if (tamanho != 8 && tamanho != 12 && tamanho != 13 && tamanho != 14)
                return false;

            foreach (var c in codigoBarras)
                if (c < '0' || c > '9')
                    return false;

            var soma = 0;
            var peso = 3;
            for (var i = tamanho - 2; i >= 0; i--)
            {
                soma += (codigoBarras[i] - '0') * peso;
                peso = peso == 3 ? 1 : 3;
            }

            var digito = (10 - soma % 10) % 10;
            return digito == codigoBarras[tamanho - 1] - '0';
        }
    }
}
