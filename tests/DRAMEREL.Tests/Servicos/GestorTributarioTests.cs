/*
 * Runs the tax classifier against a local IMendes service. Each test creates products with a
 * chosen NCM and EAN, then sends only those products from the pending list, and checks how tax,
 * ICMS rate, CEST and PIS/COFINS change. One test revises a rule over HTTP on the local service
 * and checks that the altered-products run reclassifies the product. Another shows that an NCM
 * with no rule leaves the product unchanged and pending, and records it among the returned
 * products, whose entries can be removed once.
 */
using System.Net;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Imendes;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Imendes;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Stubs.Servicos;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using DRAMEREL.Tests.Fiscal;
using Xunit;

namespace DRAMEREL.Tests.Servicos
{
    /// <summary>
    /// The tax classifier (v2, as the container resolves it) against the IMendes stand-in
    /// (stubs/Servicos/Imendes.cs). The products start as the test helpers make them: taxed, ICMS 17.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class GestorTributarioTests
    {
        private readonly BancoFixture _banco;

        public GestorTributarioTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Each call makes a fresh group and unit, so products from different tests never share
        /// them.
        /// </summary>
        private Guid NovoProduto(string ncm, string ean) =>
            ProdutosDeTeste.NovoProduto(_banco, ProdutosDeTeste.NovoGrupo(_banco), ProdutosDeTeste.NovaUnidade(_banco), ean, ncm: ncm);

        private ProdutoViewModel Produto(Guid id) => _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(id));

        private ImendesPendenciaViewModel Pendencia() => _banco.Consultar<IGestorTributarioApplicationService, ImendesPendenciaViewModel>(s => s.Pendencia());

        /// <summary>
        /// The products given, as the pending list sends them.
        /// </summary>
        private List<DomainNotification> Processar(params Guid[] ids) =>
            _banco.Executar<IGestorTributarioApplicationService>(s => s.Processar(s.Pendencia().Pendentes.Where(p => ids.Contains(p.ProdutoId)).ToList()));

        [Fact]
        public void Produto_pendente_enviado_e_classificado_pelo_ncm()
        {
            var id = NovoProduto("19053100", CompraTests.NovoEan());

            Assert.Empty(Processar(id).Mensagens());

            var lido = Produto(id);
            // After classification the ICMS rate, the CEST and the PIS/COFINS code all differ from
            // the starting ICMS 17.
            Assert.Equal((EFiscalTributo.Tributado, 19.5m, "1705700", EFiscalCstPisCofinsSaida.TributadoAliquotaBasica),
                (lido.Estoque.Tributo, lido.Estoque.AliquotaIcms, lido.Cest, lido.PisCofinsCstVenda));
            // A classified product leaves the pending list.
            Assert.DoesNotContain(Pendencia().Pendentes, p => p.ProdutoId == id);
        }

        [Fact]
        public async Task Regra_revista_traz_o_produto_nos_alterados_e_o_reclassifica()
        {
            var id = NovoProduto("04012010", CompraTests.NovoEan());
            Assert.Empty(Processar(id).Mensagens());
            Assert.Equal((EFiscalTributo.Isento, 0m), (Produto(id).Estoque.Tributo, Produto(id).Estoque.AliquotaIcms));

            using var cliente = new HttpClient();
            // Posting to the local service changes the rule for NCM 04012010, giving simbPDV T and
            // an ICMS rate of 12.
            Assert.Equal(HttpStatusCode.OK, (await cliente.PostAsync(Servidor.Endereco(_banco.Servicos) + "/imendes/regras/04012010?simbPDV=T&pICMS=12", null)).StatusCode);

            // The first run finds the altered rule, answers with a single "Sucesso" notification
            // and moves the product from exempt to taxed at 12.
            Assert.Equal("Sucesso", Assert.Single(_banco.Executar<IGestorTributarioApplicationService>(s => s.ProcessarProdutosAlterados())).Key);
            Assert.Equal((EFiscalTributo.Tributado, 12m), (Produto(id).Estoque.Tributo, Produto(id).Estoque.AliquotaIcms));
            // A second run, with nothing changed since the first, answers with a single
            // notification keyed "Mensagem".
            Assert.Equal("Mensagem", Assert.Single(_banco.Executar<IGestorTributarioApplicationService>(s => s.ProcessarProdutosAlterados())).Key);
        }

        [Fact]
        public void Ncm_sem_regra_fica_pendente_com_erro_e_volta_nos_devolvidos_que_se_removem()
        {
            var classificado = NovoProduto("19053100", CompraTests.NovoEan());
            // This product has no EAN; the returned record below gives that as the reason.
            var semRegra = NovoProduto("22030000", null);

            // The whole batch yields a single notification, even though one of its two products
            // was classified.
            var erro = Assert.Single(Processar(classificado, semRegra));
            Assert.Equal(("Erro", "1 produto(s) pendente(s): NCM sem regra de classificação"), (erro.Key, erro.Value));
            // The product without a rule keeps its starting tax and ICMS 17.
            Assert.Equal((EFiscalTributo.Tributado, 17m), (Produto(semRegra).Estoque.Tributo, Produto(semRegra).Estoque.AliquotaIcms));
            Assert.Equal(19.5m, Produto(classificado).Estoque.AliquotaIcms);
            var pendencia = Pendencia();
            // Intersect limits the pending ids to these two, so only semRegra must still be
            // pending.
            Assert.Equal(new[] { semRegra }, pendencia.Pendentes.Select(p => p.ProdutoId).Intersect(new[] { classificado, semRegra }));
            Assert.NotNull(pendencia.Status.DataPendente);

            var historico = _banco.Consultar<IGestorTributarioApplicationService, ImendesHistoricoAcessoViewModel>(s => s.HistoricoAcesso());
            // The check uses at least 2 because other tests also send products through Saneamento.
            Assert.Contains(historico.Detalhes, d => d.Metodo == "Saneamento" && d.Enviados >= 2);
            // A returned product is identified by the product Guid written as a string.
            var devolvido = Assert.Single(historico.ProdutosDevolvidos, p => p.Codigo == semRegra.ToString());
            Assert.Equal("Produto sem código de barras", devolvido.DescricaoDevolucao);

            Assert.Empty(_banco.Executar<IGestorTributarioApplicationService>(s => s.RemoverProdutosDevolvido(new List<int> { devolvido.Id })).Mensagens());
            Assert.DoesNotContain(_banco.Consultar<IGestorTributarioApplicationService, ImendesHistoricoAcessoViewModel>(s => s.HistoricoAcesso()).ProdutosDevolvidos, p => p.Id == devolvido.Id);
            // Removing the same entry again is answered with a single "Erro" notification.
            Assert.Equal("Erro", Assert.Single(_banco.Executar<IGestorTributarioApplicationService>(s => s.RemoverProdutosDevolvido(new List<int> { devolvido.Id }))).Key);
        }
    }
}
