// Part of the replacement of the maker's library Include.Core (written from the call sites).
using System.Globalization;
using System.Reflection;

namespace Include.Core.Helper
{
    /// <summary>
    /// Builds the query string of a REST GET from a filter object.
    /// </summary>
    public static class ObjectToQueryString
    {
        /// <summary>
        /// Writes each readable public property that has a value as name=value, joined by "&amp;",
        /// without the leading "?" (the caller adds it). Names start in lower case (camelCase, as
        /// JSON APIs expect), dates are written as yyyy-MM-dd, numbers with the invariant culture,
        /// and values are URL-encoded.
        /// </summary>
        public static string GetQueryString(object objeto)
        {
            if (objeto == null)
                return "";

            var partes = new List<string>();
            foreach (var propriedade in objeto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!propriedade.CanRead || propriedade.GetIndexParameters().Length > 0)
                    continue;

                var valor = propriedade.GetValue(objeto);
                if (valor == null)
                    continue;

                string texto = valor switch
                {
                    DateTime data => data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    DateTimeOffset data => data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    bool logico => logico ? "true" : "false",
                    IFormattable formatavel => formatavel.ToString(null, CultureInfo.InvariantCulture),
                    _ => valor.ToString()
                };

                var nome = char.ToLowerInvariant(propriedade.Name[0]) + propriedade.Name.Substring(1);
                partes.Add(Uri.EscapeDataString(nome) + "=" + Uri.EscapeDataString(texto ?? ""));
            }

            return string.Join("&", partes);
        }
    }
}
