// Part of the replacement of the maker's library Include.Core (written from the call sites).
using System.Globalization;
using System.IO.Compression;
using System.Text;
using Include.Core.Enums;

namespace Include.Core.Helper
{
    /// <summary>
    /// Text helpers for messages, fiscal XML, SPED and fixed-width files. The callers use most of
    /// them both as static calls (Strings.RetornaNumeros(x)) and as extension methods
    /// (x.RetornaNumeros()), so they are written as extension methods.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Punctuation kept by LimpaTexto. Characters with a meaning in XML (&amp; &lt; &gt; " ')
        /// and the SPED separator | are not in it.
        /// </summary>
        private const string _pontuacaoPermitida = " .,-/()%+*:;#@!?=_$";

        /// <summary>
        /// Carriage return plus line feed, the line break of the messages shown to the user.
        /// </summary>
        public static string CrLf()
        {
            return "\r\n";
        }

        /// <summary>
        /// A text of the given number of blanks.
        /// </summary>
        public static string Space(int quantidade)
        {
            return quantidade > 0 ? new string(' ', quantidade) : "";
        }

        /// <summary>
        /// Keeps only the digits 0-9 of the text, e.g. "12.345.678/0001-90" gives
        /// "12345678000190". A null text gives "".
        /// </summary>
        public static string RetornaNumeros(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return "";

            var numeros = new StringBuilder(texto.Length);
            foreach (var c in texto)
                if (c >= '0' && c <= '9')
                    numeros.Append(c);
            return numeros.ToString();
        }

        /// <summary>
        /// Fits the text into a field of exactly <paramref name="tamanho"/> characters. Left
        /// alignment keeps the start of the text and fills the end with the first character of
        /// <paramref name="preenchimento"/>; right alignment keeps the end of the text and fills
        /// the start, e.g. "1" at 3, right, "0" gives "001". A text longer than the field is cut
        /// on the side opposite the alignment.
        /// </summary>
        public static string FormataTexto(this string texto, int tamanho, EAlinhamentoTexto alinhamento, string preenchimento)
        {
            var caractere = string.IsNullOrEmpty(preenchimento) ? ' ' : preenchimento[0];

            if (alinhamento == EAlinhamentoTexto.Direita)
            {
                if (texto.Length > tamanho)
                    return texto.Substring(texto.Length - tamanho);
                return texto.PadLeft(tamanho, caractere);
            }

            if (texto.Length > tamanho)
                return texto.Substring(0, tamanho);
            return texto.PadRight(tamanho, caractere);
        }

        /// <summary>
        /// Cleans a text for scale files and fiscal XML: accents are removed ("Ação" gives
        /// "Acao"), characters other than letters, digits and common punctuation are dropped
        /// (among them &amp; &lt; &gt; " ' and |), line breaks and tabs become blanks, repeated
        /// blanks become one and the ends are trimmed. A null text gives "".
        /// </summary>
        public static string LimpaTexto(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return "";

            var limpo = new StringBuilder(texto.Length);
            foreach (var original in texto.Normalize(NormalizationForm.FormKD))
            {
                var c = char.IsControl(original) || char.IsWhiteSpace(original) ? ' ' : original;
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;

                var ascii = (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9');
                if (!ascii && _pontuacaoPermitida.IndexOf(c) < 0)
                    continue;

                if (c == ' ' && (limpo.Length == 0 || limpo[limpo.Length - 1] == ' '))
                    continue;

                limpo.Append(c);
            }

            return limpo.ToString().TrimEnd();
        }

        /// <summary>
        /// Value of an optional field: null gives "", anything else is trimmed.
        /// </summary>
        public static string RetornaCampo(this string texto)
        {
            return texto == null ? "" : texto.Trim();
        }

        /// <summary>
        /// A number for an XML tag: dot as decimal separator, no group separator and exactly
        /// <paramref name="casasDecimais"/> decimals, e.g. 1234.5 gives "1234.50".
        /// </summary>
        public static string RetornaMoedaXml(this decimal valor, int casasDecimais = 2)
        {
            return valor.ToString("F" + casasDecimais, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whether the text is a number. With <paramref name="somenteDigitos"/> every character
        /// must be a digit 0-9 (codes and barcodes); without it the text only has to parse as a
        /// number in the current culture, sign and separators included. Null or empty is not
        /// numeric.
        /// </summary>
        public static bool IsNumeric(this string texto, bool somenteDigitos)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return false;

            if (somenteDigitos)
            {
                foreach (var c in texto)
                    if (c < '0' || c > '9')
                        return false;
                return true;
            }

            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out _);
        }

        /// <summary>
        /// End of a period: the same day at 23:59:59, so that a range ending on that date takes in
        /// the whole day. Null stays null; applying it twice changes nothing.
        /// </summary>
        public static DateTime? DataFinal(this DateTime? data)
        {
            if (!data.HasValue)
                return null;

            var dia = data.Value;
            return new DateTime(dia.Year, dia.Month, dia.Day, 23, 59, 59, dia.Kind);
        }

        /// <summary>
        /// Decodes a base64 text holding gzip data (the docZip of the SEFAZ DF-e distribution) and
        /// returns the unzipped text read as UTF-8.
        /// </summary>
        public static string DescompactaStringBase64(string textoBase64)
        {
            var compactado = Convert.FromBase64String(textoBase64);
            using var entrada = new MemoryStream(compactado);
            using var gzip = new GZipStream(entrada, CompressionMode.Decompress);
            using var leitor = new StreamReader(gzip, Encoding.UTF8);
            return leitor.ReadToEnd();
        }

        /// <summary>
        /// Prepares free text (event description, justification, company name) to be written
        /// inside an XML tag or a SPED field: control characters and line breaks become blanks,
        /// the SPED separator | is removed, repeated blanks become one, the ends are trimmed and
        /// &amp;, &lt; and &gt; are escaped for XML text (&amp; gives &amp;amp;). A null text gives "".
        /// </summary>
        public static string ExaminaTexto(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return "";

            var examinado = new StringBuilder(texto.Length);
            foreach (var original in texto)
            {
                if (original == '|')
                    continue;

                var c = char.IsControl(original) || char.IsWhiteSpace(original) ? ' ' : original;
                if (c == ' ' && (examinado.Length == 0 || examinado[examinado.Length - 1] == ' '))
                    continue;

                examinado.Append(c);
            }

            return examinado.ToString().TrimEnd()
                .Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;");
        }

        /// <summary>
        /// The text without its leading zeros, e.g. "0007891" gives "7891" and "000" gives "".
        /// A null text gives "".
        /// </summary>
        public static string RemoveZerosEsquerda(this string texto)
        {
            return texto == null ? "" : texto.TrimStart('0');
        }

        /// <summary>
        /// Punctuates a document by its number of digits: 11 as a CPF (000.000.000-00), 14 as a
        /// CNPJ (00.000.000/0000-00). Any other text is returned as given.
        /// </summary>
        public static string FormataCpfCnpj(this string documento)
        {
            var numeros = RetornaNumeros(documento);
            if (numeros.Length == 11)
                return $"{numeros.Substring(0, 3)}.{numeros.Substring(3, 3)}.{numeros.Substring(6, 3)}-{numeros.Substring(9, 2)}";
            if (numeros.Length == 14)
                return $"{numeros.Substring(0, 2)}.{numeros.Substring(2, 3)}.{numeros.Substring(5, 3)}/{numeros.Substring(8, 4)}-{numeros.Substring(12, 2)}";
            return documento;
        }
    }
}
