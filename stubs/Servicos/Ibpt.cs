// Stand-in for the IBPT tax burden table download, as FiscalApplicationService.AtualizarIBPTax reads it:
// GET /ibpt/{UF}.zip answers the state's table from Dados/ibpt.txt as JSON {uf, fonte, versao, chave,
// dataValidade, detalhes:[{NCM, FN, FI, E, M}]}, gzipped, in Base64 broken into lines of 76 characters
// (the client joins the lines, then Util.UnzipString decodes); a state with no rates answers 404.
using System.Globalization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Ibpt
    {
        public static void Mapear(WebApplication app)
        {
            var linhas = Servidor.LerDados("ibpt.txt").Split('\n').Select(l => l.Trim())
                .Where(l => l != "" && !l.StartsWith('#')).Select(l => l.Split('|')).ToList();
            var versao = linhas.First(c => c[0] == "versao");

            app.MapGet("/ibpt/{uf}.zip", (string uf) =>
            {
                var taxas = linhas.Where(c => c[0] == uf.ToUpperInvariant()).ToList();
                if (taxas.Count == 0)
                    return Results.NotFound();
                decimal Taxa(string valor) => decimal.Parse(valor, CultureInfo.InvariantCulture);
                var json = JsonSerializer.Serialize(new
                {
                    uf = taxas[0][0], fonte = "IBPT", versao = versao[1],
                    chave = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(string.Join('\n', taxas.Select(c => string.Join('|', c)))))).Substring(0, 6),
                    dataValidade = DateTime.ParseExact(versao[2], "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    detalhes = taxas.Select(c => new { NCM = c[1], FN = Taxa(c[2]), FI = Taxa(c[3]), E = Taxa(c[4]), M = Taxa(c[5]) })
                });
                var gzip = new MemoryStream();
                using (var compactador = new GZipStream(gzip, CompressionLevel.Optimal, true))
                    compactador.Write(Encoding.UTF8.GetBytes(json));
                return Results.Text(Convert.ToBase64String(gzip.ToArray(), Base64FormattingOptions.InsertLineBreaks), "application/octet-stream");
            });
        }
    }
}
