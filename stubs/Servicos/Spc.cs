// Stand-in for the SPC credit bureau's consultation service (SpcApplicationService; the code names no
// address, it reads EnderecosExternos.Spc). POST {base}consulta takes the envelope {"VERSAO", "SOLICITACAO":
// {DOCUMENTO, CODIGO-CONSULTA, REGIONAL, CODIGO-EMPRESA, SENHA, SOLICITANTE}} and answers in the shape of
// SpcConsultaRetornoViewModel. RESPOSTA-RETORNO/STATUS-RESPOSTA is 1 for credentials it does not hold, 3 for a
// document that is no valid CPF or CNPJ, 2 for a consultation code it does not know or that is not for that
// kind of document; 0 with the report under ACERTA: the debts, protested titles and civil actions it holds
// for the document in Dados/spc.json, with their summaries computed from them, or nothing on record for any
// other valid document. Values go with a dot, dates as yyyy-MM-dd. Spc.Chamadas counts the requests.
using System.Globalization;
using System.Text.Json.Nodes;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Spc
    {
        private static int _chamadas;

        public static int Chamadas => _chamadas;

        public static void Mapear(WebApplication app)
        {
            var dados = JsonNode.Parse(Servidor.LerDados("spc.json"));
            app.MapPost("/spc/consulta", async (HttpRequest request) =>
            {
                var numero = Interlocked.Increment(ref _chamadas);
                var solicitacao = (await JsonNode.ParseAsync(request.Body))["SOLICITACAO"];
                var documento = (string)solicitacao["DOCUMENTO"] ?? "";
                var consulta = dados["consultas"].AsArray().FirstOrDefault(c => (int)c["CODIGO"] == (int)solicitacao["CODIGO-CONSULTA"]);
                var (status, mensagem) =
                    !dados["credenciais"].AsArray().Any(c => (int)c["REGIONAL"] == (int)solicitacao["REGIONAL"]
                        && (int)c["CODIGO-EMPRESA"] == (int)solicitacao["CODIGO-EMPRESA"] && (string)c["SENHA"] == (string)solicitacao["SENHA"]) ? (1, "ACESSO NEGADO: REGIONAL, CODIGO OU SENHA INVALIDOS")
                    : !DocumentoValido(documento) ? (3, "DOCUMENTO INVALIDO")
                    : consulta == null || (int)consulta["DIGITOS"] != documento.Length ? (2, "CONSULTA NAO DISPONIVEL PARA ESTE DOCUMENTO")
                    : (0, "CONSULTA CONCLUIDA");
                var resposta = new JsonObject { ["RESPOSTA-RETORNO"] = new JsonObject { ["STATUS-RESPOSTA"] = status, ["MENSAGEM-RESPOSTA"] = mensagem } };
                if (status != 0)
                    return Results.Json(resposta);

                var registro = dados["registros"].AsArray().FirstOrDefault(r => (string)r["DOCUMENTO"] == documento);
                var debitos = Lista(registro, "DEBITOS");
                var protestos = Lista(registro, "TITULOS-PROTESTADOS");
                var acoes = Lista(registro, "RELACAO-DE-ACOES-CIVEIS");
                var primeiro = debitos.MinBy(d => (string)d["DATAOCORRENCIA"]);
                var maior = debitos.MaxBy(Valor);
                resposta["NUMERO-RESPOSTA"] = numero.ToString("D10");
                resposta["ASSOCIACAO-SOLICITANTE"] = $"{solicitacao["REGIONAL"]}-{solicitacao["CODIGO-EMPRESA"]} {(string)solicitacao["SOLICITANTE"]}".Trim();
                resposta["IP-SOLICITANTE"] = request.HttpContext.Connection.RemoteIpAddress?.ToString();
                resposta["NOME-CONSULTA"] = (string)consulta["NOME"];
                resposta["ACERTA"] = new JsonObject
                {
                    ["IDENTIFICACAO"] = new JsonObject { ["DOCUMENTO"] = documento, ["NOME"] = (string)registro?["NOME"], ["NOMEMAE"] = (string)registro?["NOMEMAE"],
                        ["DATANASCIMENTO"] = (string)registro?["DATANASCIMENTO"], ["SITUACAORECEITA"] = "REGULAR" },
                    ["RESUMO-OCORRENCIAS-DE-DEBITOS"] = new JsonObject { ["REGISTRO"] = Consta(debitos), ["TOTALDEVEDOR"] = debitos.Count.ToString(), ["TOTALAVALISTA"] = "0",
                        ["VALORACOMULADO"] = Soma(debitos), ["DATAPRIMEIRODEBITO"] = (string)primeiro?["DATAOCORRENCIA"], ["VALORPRIMEIRODEBITO"] = (string)primeiro?["VALOR"],
                        ["DATAMAIORDEBITO"] = (string)maior?["DATAOCORRENCIA"], ["VALORMAIORDEBITO"] = (string)maior?["VALOR"] },
                    ["DEBITOS"] = debitos,
                    ["RESUMO-TITULOS-PROTESTADOS"] = new JsonObject { ["REGISTRO"] = Consta(protestos), ["TOTAL"] = protestos.Count.ToString(), ["MOEDA"] = "R$", ["VALORACUMULADO"] = Soma(protestos),
                        ["PERIODOINICIAL"] = protestos.Min(p => (string)p["DATAOCORRENCIA"]), ["PERIODOFINAL"] = protestos.Max(p => (string)p["DATAOCORRENCIA"]) },
                    ["TITULOS-PROTESTADOS"] = protestos,
                    ["RESUMO-DE-ACOES-CIVEIS"] = new JsonObject { ["REGISTRO"] = Consta(acoes), ["QUANTIDADE"] = acoes.Count.ToString(),
                        ["PERIODOINICIAL"] = acoes.Min(a => (string)a["DATADISTRIBUICAO"]), ["PERIODOFINAL"] = acoes.Max(a => (string)a["DATADISTRIBUICAO"]) },
                    ["RELACAO-DE-ACOES-CIVEIS"] = acoes,
                    ["INFORMACOES-COMPLEMENTARES"] = new JsonObject { ["TEXTO"] = debitos.Count + protestos.Count + acoes.Count == 0 ? "NADA CONSTA" : "CONSTAM OCORRENCIAS", ["ORIGEM"] = "SPC" }
                };
                return Results.Json(resposta);
            });
        }

        private static JsonArray Lista(JsonNode registro, string chave) => registro?[chave]?.DeepClone().AsArray() ?? new JsonArray();

        private static decimal Valor(JsonNode item) => decimal.Parse((string)item["VALOR"], CultureInfo.InvariantCulture);

        private static string Soma(JsonArray itens) => itens.Sum(Valor).ToString("0.00", CultureInfo.InvariantCulture);

        private static string Consta(JsonArray itens) => itens.Count > 0 ? "S" : "N";

        /// <summary>
        /// CPF (11 digits) or CNPJ (14) with right check digits (modulo 11; CNPJ weights run 2 to 9 over again).
        /// </summary>
        private static bool DocumentoValido(string d)
        {
            if ((d.Length != 11 && d.Length != 14) || !d.All(char.IsDigit) || d.Distinct().Count() == 1)
                return false;

            int Digito(int n)
            {
                var soma = 0;
                for (var i = 0; i < n; i++)
                    soma += (d[i] - '0') * (d.Length == 11 ? n + 1 - i : (n - 1 - i) % 8 + 2);
                return soma % 11 < 2 ? 0 : 11 - soma % 11;
            }

            return Digito(d.Length - 2) == d[^2] - '0' && Digito(d.Length - 1) == d[^1] - '0';
        }
    }
}
