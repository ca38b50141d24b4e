/*
 * Issues CF-e SAT coupons from cash sales through the sales and fiscal services, on the device
 * that is activated once per run. The tests then check the stored note, the coupon XML and
 * cancellation. Cupom inserts a sale, has NovaNotaVenda build its model 59 note and has Inserir
 * send it, and every step must raise no notifications. Nota reads the stored Fiscal entity back by
 * access key.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using System.Globalization;
using System.Xml.Linq;
using Xunit;
using static DRAMEREL.Tests.Fiscal.SatDeTeste;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// CF-e SAT (model 59) issued and cancelled through IFiscalApplicationService, on the device of
    /// the run (the stand-in library stubs/Sat).
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class SatTests
    {
        private readonly BancoFixture _banco;

        public SatTests(BancoFixture banco)
        {
            _banco = banco;
            // The register must be open and the device activated and associated before a sale can
            // become a coupon; Ativado does its work only on its first call in the run.
            CaixaAberto(banco);
            Ativado(banco);
            // Its notifications are not checked because the unit may already exist from an earlier
            // test, and a refused repeat insert must not fail the constructor.
            banco.Executar<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = "UN", Descricao = "UNIDADE", FracaoUnitaria = 1 }));
        }

        /// <summary>
        /// A cash sale (2 x 15 and 1 x 20) issued as a CF-e SAT: the DANFE the device gave. The
        /// products are in the unit "UN" (the note's unit column is 4 long), unless a test made it.
        /// </summary>
        private (DanfeViewModel, Guid) Cupom()
        {
            var grupo = ProdutosDeTeste.NovoGrupo(_banco);
            // 2 x 15 plus 1 x 20 makes 50, which is the cash given and the note total the first
            // test expects.
            return Cupom(50, Item(ProdutosDeTeste.NovoProduto(_banco, grupo, "UN"), 2), Item(ProdutosDeTeste.NovoProduto(_banco, grupo, "UN"), 1, 20));
        }

        private (DanfeViewModel, Guid) Cupom(decimal dinheiro, params VendaItemViewModel[] itens)
        {
            // The sale is stored first, then the note is built from the sale's id, then sending
            // that note to the device returns the DANFE.
            var venda = Venda(NovoFuncionario(_banco), NovoCliente(_banco), itens);
            venda.AdicionarPagamento(Dinheiro(dinheiro));
            Assert.Empty(_banco.Executar<IVendaApplicationService>(s => s.Inserir(venda)).Textos());
            FiscalViewModel nota = null;
            Assert.Empty(_banco.Executar<IFiscalApplicationService>(s => nota = s.NovaNotaVenda(new List<Guid> { venda.Id }, "59", Guid.Empty, "")).Textos());
            DanfeViewModel danfe = null;
            Assert.Empty(_banco.Executar<IFiscalApplicationService>(s => danfe = s.Inserir(nota)).Textos());
            return (danfe, venda.Id);
        }

        /// <summary>
        /// The name is fully qualified because, inside namespace DRAMEREL.Tests.Fiscal, the plain
        /// name Fiscal resolves to that namespace and not to the entity.
        /// </summary>
        private Domain.ControleFiscal.Entities.Fiscal Nota(string chave) => _banco.Consultar<IFiscalRepository, Domain.ControleFiscal.Entities.Fiscal>(r => r.RecuperarPorChaveAcesso(chave));

        [Fact]
        public void Venda_emitida_como_CFe_SAT_e_gravada_com_a_chave_e_o_numero_do_equipamento_e_cancelada()
        {
            var (danfe, vendaId) = Cupom();

            // In a CF-e key, positions 20..21 hold the model, and 31..36 hold the six-digit coupon
            // number that follows the nine-digit device serial.
            Assert.Equal("59", danfe.ChaveAcesso.Substring(20, 2));
            var nota = Nota(danfe.ChaveAcesso);
            // The stored series is the station's SAT register number, 7.
            Assert.Equal((int.Parse(danfe.ChaveAcesso.Substring(31, 6)), NumeroCaixa, "59", 50m, EFiscalSituacaoDocumento.Regular),
                (nota.NumeroNota, nota.Serie, nota.Modelo, nota.TotalNota, nota.Situacao));

            Assert.Empty(_banco.Executar<IFiscalApplicationService>(s => s.Cancelar(new FiscalCancelamentoViewModel { FiscalId = nota.Id, ChaveAcesso = danfe.ChaveAcesso, Modelo = "59" })).Textos());

            Assert.Equal(EFiscalSituacaoDocumento.Cancelado, Nota(danfe.ChaveAcesso).Situacao);
            Assert.Null(_banco.Consultar<IVendaRepository, object>(r => r.BuscarPorId(vendaId)));
            // The cancellation is a coupon of its own: the device's next number, its own key.
            var filtro = new FiscalConsultaFiltroViewModel { NFe = false, NFCe = false, DataInicial = DateTime.Today, DataFinal = DateTime.Today, PessoaId = nota.PessoaId };
            // Filtering on this test's new customer keeps other coupons issued today out of the
            // result, so the only other key is the cancellation coupon.
            var cancelamento = Assert.Single(_banco.Consultar<IFiscalApplicationService, List<FiscalConsultaViewModel>>(s => s.Consultar(filtro)), x => x.ChaveAcesso != danfe.ChaveAcesso);
            Assert.Equal((nota.NumeroNota + 1, "59", EFiscalSituacaoDocumento.Cancelado, 50m), (cancelamento.NumeroNota, cancelamento.ChaveAcesso.Substring(20, 2), cancelamento.Situacao, cancelamento.TotalNota));
        }

        /// <summary>
        /// Only a fuel item (its product has an ANP code) goes truncated with a 3-decimal price; a
        /// weighed item of a product without one is rounded, so the coupon's total is the note's.
        /// </summary>
        [Fact]
        public void Item_sem_codigo_ANP_e_arredondado_e_so_o_combustivel_e_truncado()
        {
            var anp = new AnpViewModel { CodigoAnp = new Random().Next(100000000, 999999999).ToString(), Descricao = "GASOLINA " + ProdutosDeTeste.Sufixo() };
            Assert.Empty(_banco.Executar<IAnpApplicationService>(s => s.Inserir(anp)).Textos());
            var grupo = ProdutosDeTeste.NovoGrupo(_banco);
            var pesado = ProdutosDeTeste.NovoProduto(_banco, grupo, "UN");
            var combustivel = ProdutosDeTeste.NovoProduto(_banco, grupo, "UN", codigoAnp: anp.CodigoAnp);

            // 1.237 x 39.90 = 49.3563, which rounds to 49.36 but truncates to 49.35. With 10 x
            // 5.90 = 59.00 exact, a truncated weighed item would leave vCFe one cent away from the
            // stored total.
            var (danfe, _) = Cupom(110, Item(pesado, 1.237m, 39.90m), Item(combustivel, 10, 5.90m));

            var cfe = XDocument.Parse(danfe.Xml);
            // Items are keyed by cProd parsed as a Guid, the product id; each product appears
            // once, so ToDictionary meets no duplicate key.
            var itens = cfe.Descendants("prod").ToDictionary(x => Guid.Parse(x.Element("cProd").Value), x => (x.Element("indRegra").Value, x.Element("vUnCom").Value));
            Assert.Equal(("A", "39.90"), itens[pesado]);
            // A and T are the CF-e indRegra codes for rounding and truncation; only the fuel price
            // is written with three decimals.
            Assert.Equal(("T", "5.900"), itens[combustivel]);
            Assert.Equal(Nota(danfe.ChaveAcesso).TotalNota, decimal.Parse(cfe.Descendants("vCFe").Single().Value, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void Cancelamento_de_cupom_que_nao_e_o_ultimo_e_recusado()
        {
            var (primeiro, _) = Cupom();
            // The result is unused: this second coupon only makes the first one no longer the
            // device's last.
            Cupom();

            var nota = Nota(primeiro.ChaveAcesso);
            var notificacoes = _banco.Executar<IFiscalApplicationService>(s => s.Cancelar(new FiscalCancelamentoViewModel { FiscalId = nota.Id, ChaveAcesso = primeiro.ChaveAcesso, Modelo = "59" })).Textos();

            // The device refuses to cancel a coupon that is not its last, and that refusal reaches
            // the notifications as this text.
            Assert.Contains("Erro: Não foi possível cancelar o cupom fiscal!\r\nCupom inválido.", notificacoes);
            Assert.NotEqual(EFiscalSituacaoDocumento.Cancelado, Nota(primeiro.ChaveAcesso).Situacao);
        }
    }
}
