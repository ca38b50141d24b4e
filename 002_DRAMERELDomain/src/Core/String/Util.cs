/*
 * Packs text into GZip bytes encoded as Base64 and unpacks it back, using UTF-8 both ways;
 * UnzipString expects valid Base64 of a GZip stream, such as ZipString returns.
 */
using System.IO.Compression;
using System.Text;

namespace DRAMEREL.Domain.Core.String
{
    /// <summary>
    /// GZip of a text, kept as Base64 so it fits a text column.
    /// </summary>
    public static class Util
    {
        public static string ZipString(string texto)
        {
            var bytes = Encoding.UTF8.GetBytes(texto);
            using var saida = new MemoryStream();
            // The GZip stream must close before saida is read, because closing writes its final
            // block and footer; reading inside this block would give an incomplete stream.
            using (var gzip = new GZipStream(saida, CompressionLevel.Optimal))
            {
                gzip.Write(bytes, 0, bytes.Length);
            }

            return Convert.ToBase64String(saida.ToArray());
        }

        public static string UnzipString(string textoCompactado)
        {
            using var entrada = new MemoryStream(Convert.FromBase64String(textoCompactado));
            using var gzip = new GZipStream(entrada, CompressionMode.Decompress);
            using var leitor = new StreamReader(gzip, Encoding.UTF8);
            return leitor.ReadToEnd();
        }
    }
}
