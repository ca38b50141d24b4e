// Stand-in for the Banco Inter slip API (open banking v1, client certificate, under
// /bancointer/openbanking/v1/certificado/boletos): registers a slip under its own running number,
// with the bar code and typeable line FEBRABAN's rules give for bank 077 from its value and due date
// (free field of its own: agency 0001, wallet 112, the account, the number); returns a slip by
// number, lists them by filter and page, and returns a small PDF of its own naming the slip. Every
// call must carry the account in the x-inter-conta-corrente header, or it is refused; each account
// sees its own slips only. Slips live in memory and are never paid.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;

namespace DRAMEREL.Stubs.Servicos
{
    public static class BancoInter
    {
        public record Pagador(string CnpjCpf, string TipoPessoa, string Nome, string Email);

        public record Pedido(string SeuNumero, string CnpjBeneficiario, decimal ValorNominal, DateTime DataEmissao, DateTime DataVencimento, Pagador Pagador);

        private record Boleto(string Conta, string NossoNumero, string CodigoBarras, string LinhaDigitavel, Pedido Pedido);

        private static readonly ConcurrentDictionary<string, Boleto> Boletos = new();
        private static long _ultimoNumero;

        public static void Mapear(WebApplication app)
        {
            var boletos = app.MapGroup("/bancointer/openbanking/v1/certificado/boletos").AddEndpointFilter(async (contexto, proximo) =>
                Conta(contexto.HttpContext) == "" ? Results.BadRequest(new { message = "Informe a conta corrente (x-inter-conta-corrente)." }) : await proximo(contexto));

            boletos.MapPost("", (HttpContext contexto, Pedido pedido) => Registrar(Conta(contexto), pedido));
            boletos.MapGet("", (HttpContext contexto) => Listar(Conta(contexto), contexto.Request.Query));
            boletos.MapGet("/{nossoNumero}", (HttpContext contexto, string nossoNumero) =>
                Achar(contexto, nossoNumero) is { } boleto ? Results.Ok(Recuperado(boleto)) : Results.NotFound());
            boletos.MapGet("/{nossoNumero}/pdf", (HttpContext contexto, string nossoNumero) =>
                Achar(contexto, nossoNumero) is { } boleto ? Results.Ok(new { pdf = Convert.ToBase64String(Pdf(boleto)) }) : Results.NotFound());
        }

        private static string Conta(HttpContext contexto) => contexto.Request.Headers["x-inter-conta-corrente"].ToString();

        private static Boleto? Achar(HttpContext contexto, string nossoNumero) =>
            Boletos.TryGetValue(nossoNumero.PadLeft(11, '0'), out var boleto) && boleto.Conta == Conta(contexto) ? boleto : null;

        private static IResult Registrar(string conta, Pedido pedido)
        {
            if (pedido.ValorNominal <= 0 || pedido.DataVencimento == default)
                return Results.BadRequest(new { message = "Informe o valor e o vencimento." });

            var nossoNumero = Interlocked.Increment(ref _ultimoNumero).ToString("00000000000");
            var dias = (pedido.DataVencimento.Date - new DateTime(1997, 10, 7)).Days;
            var campoLivre = "0001" + "112" + new string(conta.Where(char.IsDigit).ToArray()).PadLeft(7, '0')[^7..] + nossoNumero;
            var semDigito = "0779" + ((dias - 1000) % 9000 + 1000).ToString("0000") + ((long)Math.Round(pedido.ValorNominal * 100)).ToString("0000000000") + campoLivre;
            var codigo = semDigito[..4] + DigitoCodigoBarras(semDigito) + semDigito[4..];
            var linha = codigo[..4] + codigo[19..24] + Modulo10(codigo[..4] + codigo[19..24])
                + codigo[24..34] + Modulo10(codigo[24..34]) + codigo[34..44] + Modulo10(codigo[34..44]) + codigo[4] + codigo[5..19];

            Boletos[nossoNumero] = new Boleto(conta, nossoNumero, codigo, linha, pedido);
            return Results.Ok(new { seuNumero = pedido.SeuNumero, nossoNumero, codigoBarras = codigo, linhaDigitavel = linha });
        }

        /// <summary>
        /// filtrarPor: TODOS, VENCIDOSAVENCER (every open slip), EXPIRADOS (open and past due),
        /// PAGOS or TODOSBAIXADOS (none: nothing is paid here); dataInicial and dataFinal
        /// (yyyy-MM-dd) bound the date filtrarDataPor names (EMISSAO or the due date).
        /// </summary>
        private static IResult Listar(string conta, IQueryCollection consulta)
        {
            DateTime Data(string nome, DateTime padrao) => DateTime.TryParseExact(consulta[nome], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var data) ? data : padrao;
            var (inicio, fim) = (Data("dataInicial", DateTime.MinValue), Data("dataFinal", DateTime.MaxValue));
            var porEmissao = consulta["filtrarDataPor"] == "EMISSAO";
            var lista = Boletos.Values.Where(b => b.Conta == conta)
                .Where(b => consulta["filtrarPor"].ToString() switch
                {
                    "PAGOS" or "TODOSBAIXADOS" => false,
                    "EXPIRADOS" => b.Pedido.DataVencimento.Date < DateTime.Today,
                    _ => true
                })
                .Where(b => (porEmissao ? b.Pedido.DataEmissao : b.Pedido.DataVencimento).Date is var data && data >= inicio && data <= fim)
                .OrderBy(b => consulta["ordenarPor"] == "DATAEMISSAO" ? b.Pedido.DataEmissao : b.Pedido.DataVencimento).ThenBy(b => b.NossoNumero)
                .ToList();

            var tamanho = int.TryParse(consulta["size"], out var size) && size > 0 ? size : 20;
            var pagina = int.TryParse(consulta["page"], out var page) && page > 0 ? page : 0;
            var paginas = (lista.Count + tamanho - 1) / tamanho;
            var conteudo = lista.Skip(pagina * tamanho).Take(tamanho).Select(Recuperado).ToList();
            return Results.Ok(new
            {
                totalPages = paginas,
                totalElements = lista.Count,
                numberOfElements = conteudo.Count,
                first = pagina == 0,
                last = pagina >= paginas - 1,
                size = tamanho,
                content = conteudo
            });
        }

        private static object Recuperado(Boleto boleto) => new
        {
            cnpjCpfBeneficiario = boleto.Pedido.CnpjBeneficiario,
            codigoBarras = boleto.CodigoBarras,
            linhaDigitavel = boleto.LinhaDigitavel,
            dataVencimento = boleto.Pedido.DataVencimento,
            dataEmissao = boleto.Pedido.DataEmissao,
            seuNumero = boleto.Pedido.SeuNumero,
            valorNominal = boleto.Pedido.ValorNominal,
            nomePagador = boleto.Pedido.Pagador?.Nome,
            emailPagador = boleto.Pedido.Pagador?.Email,
            tipoPessoaPagador = boleto.Pedido.Pagador?.TipoPessoa,
            cnpjCpfPagador = boleto.Pedido.Pagador?.CnpjCpf,
            dataLimitePagamento = boleto.Pedido.DataVencimento.AddDays(30),
            situacao = boleto.Pedido.DataVencimento.Date < DateTime.Today ? "VENCIDO" : "EMABERTO",
            valorTotalRecebimento = 0m
        };

        /// <summary>
        /// Modulo 11 over the 43 digits with weights 2 to 9 from the right; 0, 10 and 11 give 1.
        /// </summary>
        private static int DigitoCodigoBarras(string digitos)
        {
            var soma = digitos.Reverse().Select((c, i) => (c - '0') * (2 + i % 8)).Sum();
            var digito = 11 - soma % 11;
            return digito is 0 or 10 or 11 ? 1 : digito;
        }

        /// <summary>
        /// Modulo 10 with weights 2 and 1 from the right, a product's digits summed.
        /// </summary>
        private static int Modulo10(string digitos)
        {
            var soma = digitos.Reverse().Select((c, i) => (c - '0') * (i % 2 == 0 ? 2 : 1)).Sum(p => p / 10 + p % 10);
            return (10 - soma % 10) % 10;
        }

        /// <summary>
        /// A one-page PDF (Helvetica text) with the slip's number, due date, value, payer and line.
        /// </summary>
        private static byte[] Pdf(Boleto boleto)
        {
            var textos = new[]
            {
                "BANCO INTER - BOLETO " + boleto.NossoNumero,
                "Vencimento " + boleto.Pedido.DataVencimento.ToString("dd/MM/yyyy") + "  Valor " + boleto.Pedido.ValorNominal.ToString("N2", new CultureInfo("pt-BR")),
                "Pagador " + new string((boleto.Pedido.Pagador?.Nome ?? "").Where(c => char.IsAsciiLetterOrDigit(c) || c == ' ').ToArray()),
                boleto.LinhaDigitavel
            };
            var conteudo = "BT /F1 12 Tf 50 800 Td " + string.Join(" 0 -20 Td ", textos.Select(t => "(" + t + ") Tj")) + " ET";
            var objetos = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + conteudo.Length + " >>\nstream\n" + conteudo + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var posicoes = new List<int>();
            for (var i = 0; i < objetos.Length; i++)
            {
                posicoes.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objetos[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objetos.Length + 1}\n0000000000 65535 f \n");
            posicoes.ForEach(p => pdf.Append($"{p:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objetos.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
