// Stand-in for the maker's SEFAZ address list (RetornaListaUrlNFe40, read by
// FiscalApplicationService.AtualizarUrls): the ArrayOfUrlNfe40 of the state asked, NF-e and NFC-e,
// production and homologation, gzip-compressed as the .asmx answers. Every address points at the
// SEFAZ stand-in (Sefaz.cs) on this same server, built from the request's own scheme, host and port.
// NF-e rows are asynchronous (receipt), NFC-e rows synchronous. An unknown state gets an empty list.
using System.Text;

namespace DRAMEREL.Stubs.Servicos
{
    public static class ListaUrlNFe
    {
        private static readonly string[] Ufs = "AC AL AM AP BA CE DF ES GO MA MG MS MT PA PB PE PI PR RJ RN RO RR RS SC SE SP TO".Split(' ');

        public static void Mapear(WebApplication app)
        {
            app.MapGet("/servicos/servicos.asmx/RetornaListaUrlNFe40", (HttpRequest pedido, string chave, string uf) =>
            {
                if (string.IsNullOrEmpty(chave))
                    return Results.Unauthorized();
                var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><ArrayOfUrlNfe40 xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://tempuri.org/\">");
                uf = uf?.ToUpperInvariant();
                foreach (var tipo in Ufs.Contains(uf) ? new[] { "NFE", "NFCE" } : Array.Empty<string>())
                    foreach (var ambiente in new[] { 1, 2 })
                    {
                        var sefaz = $"{pedido.Scheme}://{pedido.Host}/sefaz/{uf}/";
                        xml.Append($"<UrlNfe40><Uf>{uf}</Uf><Ambiente>{ambiente}</Ambiente><FormaEnvio>{(tipo == "NFE" ? 0 : 1)}</FormaEnvio><Tipo>{tipo}</Tipo>")
                           .Append($"<UrlNfeAutorizacao>{sefaz}NFeAutorizacao4</UrlNfeAutorizacao><UrlNfeConsulta>{sefaz}NFeConsultaProtocolo4</UrlNfeConsulta>")
                           .Append($"<UrlNfeInutilizacao>{sefaz}NFeInutilizacao4</UrlNfeInutilizacao><UrlRecepcaoEvento>{sefaz}NFeRecepcaoEvento4</UrlRecepcaoEvento>")
                           .Append($"<UrlNfeRetAutorizacao>{sefaz}NFeRetAutorizacao4</UrlNfeRetAutorizacao><UrlNfeStatusServico>{sefaz}NFeStatusServico4</UrlNfeStatusServico>")
                           .Append($"<UrlDanfce>{sefaz}nfce/consulta</UrlDanfce><UrlQrcode>{sefaz}nfce/qrcode</UrlQrcode><UrlConsultaCadastro>{sefaz}CadConsultaCadastro4</UrlConsultaCadastro></UrlNfe40>");
                    }
                pedido.HttpContext.Response.Headers.ContentEncoding = "gzip";
                return Results.Bytes(Sefaz.Gzip(Encoding.UTF8.GetBytes(xml.Append("</ArrayOfUrlNfe40>").ToString())), "text/xml; charset=utf-8");
            });
        }
    }
}
