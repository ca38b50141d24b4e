// Stand-in for the tax classifier (IMendes), as GestorTributarioApplicationService (v1) and
// GestorTributarioV2ApplicationService (v2) call it, on the same routes for both versions under
// /imendes/api/v{1|2}/public/; every call needs the Login and Senha headers (401 otherwise).
// - Saneamento classifies each product sent by its NCM from Dados/imendes-regras.txt; a product whose
//   NCM has no rule is pending: counted in the header, listed as returned in the access history, and the
//   message is then not "OK".
// - EnviaRecebeDados: HISTORICOACESSO answers from the log of this server's own calls, ALTERADOS lists
//   the classified products whose rule changed since, REMOVEDEVOLVIDOS drops returned products by id.
// POST /imendes/regras/{ncm}?campo=valor changes fields of a rule (the classifier revising it).
using System.Globalization;
using System.Text.Json.Nodes;

namespace DRAMEREL.Stubs.Servicos
{
    public static class Imendes
    {
        private record Chamada(string Cnpj, DateTime Data, string Metodo, string Mensagem, int Enviados, int Retornados);
        private record Classificado(string Ncm, DateTime Revisao, DateTime Consulta);
        private record Pendente(int Id, string Cnpj, string Codigo, bool ComEan, string Descricao, string Motivo, DateTime Inclusao);

        public static void Mapear(WebApplication app)
        {
            var linhas = Servidor.LerDados("imendes-regras.txt").Split('\n').Select(l => l.Trim())
                .Where(l => l != "" && !l.StartsWith('#')).Select(l => l.Split('|')).ToList();
            var regras = linhas.Skip(1).ToDictionary(c => c[0], c => linhas[0].Zip(c).ToDictionary(x => x.First, x => x.Second));
            var revisoes = regras.Keys.ToDictionary(ncm => ncm, ncm => DateTime.Now);
            var chamadas = new List<Chamada>();
            var classificados = new Dictionary<(string Cnpj, string Codigo), Classificado>();
            var pendentes = new List<Pendente>();
            var trava = new object();

            app.MapPost("/imendes/api/v{versao:int}/public/Saneamento", async (HttpRequest request) =>
            {
                // Here and in EnviaRecebeDados, only the presence of the Login and Senha headers
                // is checked and their values are never compared with anything, so any credentials
                // pass, unlike the real classifier, which authenticates them.
                if (!request.Headers.ContainsKey("Login") || !request.Headers.ContainsKey("Senha"))
                    return Results.Unauthorized();
                var envio = await JsonNode.ParseAsync(request.Body);
                var cnpj = (string)envio["cabecalho"]["cnpj"];
                var produtos = envio["produto"].AsArray();
                var retorno = new JsonArray();
                lock (trava)
                {
                    foreach (var produto in produtos)
                    {
                        var ncm = (string)produto["ncm"] ?? "";
                        var ean = (string)produto["ean"] ?? "";
                        var codigo = ean != "" ? ean : (string)produto["codInterno"];
                        if (regras.TryGetValue(ncm, out var regra))
                        {
                            classificados[(cnpj, codigo)] = new Classificado(ncm, revisoes[ncm], DateTime.Now);
                            pendentes.RemoveAll(p => p.Cnpj == cnpj && p.Codigo == codigo);
                            retorno.Add(Classificacao((int)produto["id"], regra, revisoes[ncm]));
                        }
                        else if (!pendentes.Any(p => p.Cnpj == cnpj && p.Codigo == codigo))
                            pendentes.Add(new Pendente(pendentes.Select(p => p.Id).DefaultIfEmpty().Max() + 1, cnpj, codigo, ean != "",
                                (string)produto["descricao"], ean == "" ? "SC" : EanValido(ean) ? "DI" : "CV", DateTime.Now));
                    }
                    var semRegra = produtos.Count - retorno.Count;
                    var mensagem = semRegra == 0 ? "OK" : $"{semRegra} produto(s) pendente(s): NCM sem regra de classificação";
                    chamadas.Add(new Chamada(cnpj, DateTime.Now, "Saneamento", mensagem, produtos.Count, retorno.Count));
                    var meus = pendentes.Where(p => p.Cnpj == cnpj).ToList();
                    return Results.Json(new JsonObject
                    {
                        ["cabecalho"] = new JsonObject
                        {
                            ["cnpj"] = cnpj, ["dthr"] = DateTime.Now, ["prodEnv"] = produtos.Count, ["prodRet"] = retorno.Count,
                            ["prodPend_Interno"] = meus.Count(p => !p.ComEan), ["prodPend_EAN"] = meus.Count(p => p.ComEan),
                            ["prodPend_datainicio"] = meus.Count == 0 ? null : meus.Min(p => p.Inclusao),
                            ["transacao"] = chamadas.Count.ToString("D10"), ["mensagem"] = mensagem
                        },
                        ["produto"] = retorno
                    });
                }
            });

            app.MapPost("/imendes/api/v{versao:int}/public/EnviaRecebeDados", async (HttpRequest request) =>
            {
                if (!request.Headers.ContainsKey("Login") || !request.Headers.ContainsKey("Senha"))
                    return Results.Unauthorized();
                var envio = await JsonNode.ParseAsync(request.Body);
                var servico = (string)envio["nomeServico"];
                var dados = (string)envio["dados"];
                lock (trava)
                {
                    switch (servico)
                    {
                        case "HISTORICOACESSO":
                            chamadas.Add(new Chamada(dados, DateTime.Now, servico, "OK", 0, 0));
                            var minhas = chamadas.Where(c => c.Cnpj == dados).ToList();
                            var devolvidos = pendentes.Where(p => p.Cnpj == dados).ToList();
                            return Results.Json(new
                            {
                                resumo = new
                                {
                                    dataPrimeiroConsumo = minhas.First().Data, dataUltimoConsumo = minhas.Last().Data,
                                    produtosPendentes_Interno = devolvidos.Count(p => !p.ComEan), produtosPendentes_EAN = devolvidos.Count(p => p.ComEan),
                                    produtosPendentes_Devolvidos = devolvidos.Count, produtosPendentes_DataInicio = devolvidos.Select(p => (DateTime?)p.Inclusao).Min()
                                },
                                detalhes = minhas.GroupBy(c => (c.Data.Date, c.Metodo)).Select(g => new
                                {
                                    data = g.Key.Date, metodo = g.Key.Metodo, msg = g.Last().Mensagem, requisicoes = g.Count(),
                                    enviados = g.Sum(c => c.Enviados), retornados = g.Sum(c => c.Retornados)
                                }),
                                prodDevolvidos = devolvidos.Select(p => new
                                {
                                    id = p.Id, codigo = p.Codigo, descricao = p.Descricao, dtInclusao = p.Inclusao, dtDevolucao = p.Inclusao, motivodevolucao = p.Motivo
                                })
                            });
                        case "ALTERADOS":
                            var partes = dados.Split('|');
                            var alterados = classificados.Where(c => c.Key.Cnpj == partes[0] && revisoes[c.Value.Ncm] > c.Value.Revisao).ToList();
                            chamadas.Add(new Chamada(partes[0], DateTime.Now, servico, "OK", 0, alterados.Count));
                            return Results.Json(new
                            {
                                cabecalho = new { CNPJ = partes[0], UF = partes.ElementAtOrDefault(1), produtosRetornados = alterados.Count, mensagem = "OK" },
                                produto = alterados.Select(c => new { codigo = c.Key.Codigo, dtultcons = c.Value.Consulta, dtrev = revisoes[c.Value.Ncm] })
                            });
                        case "REMOVEDEVOLVIDOS":
                            var remover = JsonNode.Parse(dados);
                            var cnpj = (string)remover["cnpj"];
                            var ids = remover["produto"].AsArray().Select(p => (int)p["id"]).ToList();
                            var faltam = ids.Where(id => !pendentes.Any(p => p.Cnpj == cnpj && p.Id == id)).ToList();
                            if (faltam.Count == 0)
                                pendentes.RemoveAll(p => p.Cnpj == cnpj && ids.Contains(p.Id));
                            var resposta = faltam.Count == 0 ? $"{ids.Count} produto(s) removido(s)" : $"Produto(s) {string.Join(", ", faltam)} não está(ão) entre os devolvidos";
                            chamadas.Add(new Chamada(cnpj, DateTime.Now, servico, resposta, ids.Count, faltam.Count == 0 ? ids.Count : 0));
                            return Results.Json(new { sucesso = faltam.Count == 0, mensagem = resposta });
                        default:
                            return Results.BadRequest($"Serviço desconhecido: {servico}");
                    }
                }
            });

            app.MapPost("/imendes/regras/{ncm}", (string ncm, HttpRequest request) =>
            {
                lock (trava)
                {
                    if (!regras.TryGetValue(ncm, out var regra))
                        return Results.NotFound();
                    if (request.Query.Keys.Any(campo => campo == "ncm" || !regra.ContainsKey(campo)))
                        return Results.BadRequest();
                    foreach (var (campo, valor) in request.Query)
                        regra[campo] = valor.ToString();
                    revisoes[ncm] = DateTime.Now;
                    return Results.Ok();
                }
            });
        }

        /// <summary>
        /// The reply for one product: the id it was sent with, the rule's revision date and its fields.
        /// </summary>
        private static JsonObject Classificacao(int id, Dictionary<string, string> regra, DateTime revisao)
        {
            var produto = new JsonObject { ["id"] = id, ["dtRev"] = revisao };
            foreach (var (campo, valor) in regra)
                produto[campo] = campo[0] is not ('p' or 'v') && !campo.StartsWith("mod") ? valor
                    : valor == "" ? null : decimal.Parse(valor, CultureInfo.InvariantCulture);
            return produto;
        }

        private static bool EanValido(string ean) =>
            ean.Length is 8 or 12 or 13 or 14 && ean.All(char.IsAsciiDigit)
            && ean.Reverse().Select((c, i) => (c - '0') * (i == 0 ? 0 : i % 2 == 1 ? 3 : 1)).Sum() % 10 == (10 - (ean[^1] - '0')) % 10;
    }
}
