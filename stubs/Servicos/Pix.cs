// Stand-in for the Matera Pix API (ApiPixMatera: EnderecosExternos.PixMatera). It holds the accounts of
// Dados/pix.json (access token, secret, CNPJ, Pix key, name, city). Every request must carry Api-Access-Key
// of an account, Tax-Identifier equal to its CNPJ and Transaction-Hash, the hex HMAC-SHA256 with its secret
// of the JSON body (POST) or of the charge id (GET); else 401. POST v1/qrcodes {valor, expiracaoMinutos,
// mensagem, gerarImagem} creates a charge: a new id and the Pix copy-and-paste code (EMV fields of the
// account's key, name and city, the value and the id, CRC16) with its expiry; no image (imagemQrCode null).
// GET v1/qrcodes/{id} gives {id, status, valor, dataPagamento} for the account's own charges: PENDENTE, as
// a payment service answers until paid. Only a test marks one paid: POST teste/qrcodes/{id}/pagar.
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Pix
    {
        private record Cobranca(Guid Id, string Token, decimal Valor, string QrCode, DateTime Expiracao)
        {
            public DateTime? Pagamento { get; set; }
        }

        private static readonly ConcurrentDictionary<Guid, Cobranca> Cobrancas = new();

        public static void Mapear(WebApplication app)
        {
            var contas = JsonNode.Parse(Servidor.LerDados("pix.json")).AsArray();
            JsonNode Conta(HttpRequest request, string conteudo) => contas.FirstOrDefault(c => (string)c["token"] == request.Headers["Api-Access-Key"]
                && (string)c["cnpj"] == request.Headers["Tax-Identifier"] && Hash((string)c["secret"], conteudo) == request.Headers["Transaction-Hash"]);

            app.MapPost("/pix/v1/qrcodes", async (HttpRequest request) =>
            {
                var corpo = await new StreamReader(request.Body).ReadToEndAsync();
                var conta = Conta(request, corpo);
                if (conta == null)
                    return Results.Unauthorized();

                var pedido = JsonNode.Parse(corpo);
                var id = Guid.NewGuid();
                var valor = (decimal)pedido["valor"];
                var cobranca = Cobrancas[id] = new Cobranca(id, (string)conta["token"], valor, CodigoPix(conta, valor, id.ToString("N")[..25]), DateTime.Now.AddMinutes((int)pedido["expiracaoMinutos"]));
                return Results.Json(new { id, qrCode = cobranca.QrCode, imagemQrCode = (string)null, valor, dataExpiracao = cobranca.Expiracao });
            });
            app.MapGet("/pix/v1/qrcodes/{id:guid}", (HttpRequest request, Guid id) =>
            {
                var conta = Conta(request, id.ToString());
                if (conta == null)
                    return Results.Unauthorized();

                return Cobrancas.TryGetValue(id, out var c) && c.Token == (string)conta["token"]
                    ? Results.Json(new { id, status = c.Pagamento == null ? "PENDENTE" : "PAGO", valor = c.Valor, dataPagamento = c.Pagamento })
                    : Results.NotFound();
            });
            app.MapPost("/pix/teste/qrcodes/{id:guid}/pagar", (Guid id) =>
            {
                if (!Cobrancas.TryGetValue(id, out var c))
                    return Results.NotFound();

                c.Pagamento ??= DateTime.Now;
                return Results.Ok();
            });
        }

        private static string Hash(string secret, string conteudo) =>
            Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret), Encoding.UTF8.GetBytes(conteudo))).ToLowerInvariant();

        private static string Campo(string id, string valor) => id + valor.Length.ToString("00") + valor;

        /// <summary>
        /// The copy-and-paste Pix code: EMV fields (key under 26, value 54, name 59, city 60, txid 62/05) and the
        /// CRC16-CCITT (0x1021, start 0xFFFF) of all that precedes it, in 4 hex digits.
        /// </summary>
        private static string CodigoPix(JsonNode conta, decimal valor, string txid)
        {
            var codigo = Campo("00", "01") + Campo("26", Campo("00", "br.gov.bcb.pix") + Campo("01", (string)conta["chave"])) + Campo("52", "0000")
                + Campo("53", "986") + Campo("54", valor.ToString("0.00", CultureInfo.InvariantCulture)) + Campo("58", "BR")
                + Campo("59", (string)conta["nome"]) + Campo("60", (string)conta["cidade"]) + Campo("62", Campo("05", txid)) + "6304";
            var crc = 0xFFFF;
            foreach (var b in Encoding.UTF8.GetBytes(codigo))
            {
                crc ^= b << 8;
                for (var i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return codigo + crc.ToString("X4");
        }
    }
}
