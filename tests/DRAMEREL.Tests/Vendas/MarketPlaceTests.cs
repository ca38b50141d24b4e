/*
 * Checks marketplace accounts through their service and what a sale tied to one produces: the
 * receivable owed by the account's person, the unit fee and commission worked out from the
 * account's terms, and the listing and status changes of those sales. NovaConta stores each
 * account under a new customer, so the receivable can be matched to that person.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleMarketplace;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.ControleMarketplace;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleMarketPlace.Enums;
using DRAMEREL.Domain.Pedido.Enums;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Vendas
{
    /// <summary>
    /// Marketplace accounts and the sales taken from them (IMarketPlaceApplicationService).
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class MarketPlaceTests
    {
        private readonly BancoFixture _fixture;

        public MarketPlaceTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Notification texts of the call; an empty list means the service accepted it.
        /// </summary>
        private List<string> Executar(Action<IMarketPlaceApplicationService> chamada) => _fixture.Executar(chamada).Textos().ToList();

        private T Consultar<T>(Func<IMarketPlaceApplicationService, T> consulta) => _fixture.Consultar(consulta);

        /// <summary>
        /// An account owned by a new customer's person: 12% commission, 5.00 a unit, paid after 30 days.
        /// </summary>
        private MarketPlaceViewModel NovaConta()
        {
            var conta = new MarketPlaceViewModel
            {
                Id = Guid.NewGuid(),
                PessoaId = NovoCliente(_fixture),
                MarketPlace = (EMarketPlace)1,
                NomeConta = Documentos.NomeUnico("LOJA"),
                TaxaUnitaria = 5,
                Comissao = 12,
                MediaDiasRecebivel = 30,
                FreteContaGrupoId = ContaGrupo.ContaGrupoFatory.VendasPrazoId(),
                ComissaoContaGrupoId = ContaGrupo.ContaGrupoFatory.VendasPrazoId()
            };
            // The returned view model keeps the Id set here, which the later lookups use.
            Assert.Empty(Executar(s => s.Inserir(conta)));
            return conta;
        }

        [Fact]
        public void Conta_gravada_atualizada_procurada_e_eliminada()
        {
            var conta = NovaConta();
            conta.Comissao = 15;

            Assert.Empty(Executar(s => s.Atualizar(conta)));
            Assert.Equal(15m, Consultar(s => s.RecuperarPorId(conta.Id)).Comissao);
            Assert.Equal(conta.Id, Assert.Single(Consultar(s => s.Procurar(conta.NomeConta))).Id);

            Assert.Empty(Executar(s => s.Eliminar(conta.Id)));
            // An eliminated account is read back as null.
            Assert.Null(Consultar(s => s.RecuperarPorId(conta.Id)));
        }

        [Fact]
        public void Venda_da_conta_fica_a_receber_da_conta_com_frete_e_comissao_e_muda_de_situacao()
        {
            CaixaAberto(_fixture);
            var conta = NovaConta();
            // Items of 2 x 50 and 1 x 150 make 250; the sale is linked to the account and carries
            // no payment of its own.
            var venda = Venda(NovoFuncionario(_fixture), NovoCliente(_fixture), Item(NovoProduto(_fixture), 2, 50), Item(NovoProduto(_fixture), 1, 150));
            venda.MarketPlaceId = conta.Id;
            venda.NumeroNotaMarketPlace = 123;

            Assert.Empty(_fixture.Executar<IVendaApplicationService>(s => s.Inserir(venda)).Textos());

            // The sale's lancamento yields a single financeiro owed by the account's person, and
            // every one of its values is a marketplace entry.
            var financeiro = _fixture.Consultar<IFinanceiroRepository, Financeiro>(r => r.RecuperarFinanceirosPorLancamentoId(venda.LancamentoId).Single());
            Assert.Equal(conta.PessoaId, financeiro.PessoaId);
            Assert.All(financeiro.FinanceiroValores, x => Assert.Equal(EEspecieConta.Marketplace, x.ContaEspecie));
            // Term values: a unit fee of 5 x 3 units = 15, a commission of 12% of 250 = 30, and
            // the sale total of 250.
            Assert.Equal(new[] { 15m, 30m, 250m }, financeiro.FinanceiroValores.Where(x => x.ValorEspecie == EEspecieValor.Prazo).Select(x => x.Valor).OrderBy(x => x));
            var filtro = new VendasMarketPlaceFiltroViewModel { MarketPlaceId = conta.Id, Status = EVendaMarketPlaceStatus.Pendente };
            var consulta = Assert.Single(Consultar(s => s.Consulta(filtro)));
            Assert.Equal((15m, 30m, 123), (consulta.TotalTaxa, consulta.TotalComissao, consulta.NumeroNota));

            // Moving the sale to Postado takes it out of the Pendente filter and stores the new
            // note number and remark.
            consulta.Status = EVendaMarketPlaceStatus.Postado;
            consulta.NumeroNota = 124;
            consulta.Observacao = "POSTADO NOS CORREIOS";
            Assert.Empty(Executar(s => s.AlterarVenda(consulta)));

            Assert.Empty(Consultar(s => s.Consulta(filtro)));
            filtro.Status = EVendaMarketPlaceStatus.Postado;
            Assert.Equal((124, "POSTADO NOS CORREIOS"), Consultar(s => s.Consulta(filtro)).Select(x => (x.NumeroNota, x.Observacao)).Single());
            // ObterVendaPorId takes the id as text and returns the customer id as text; the whole
            // 250 comes back as one payment.
            var lida = Consultar(s => s.ObterVendaPorId(venda.Id.ToString()));
            Assert.Equal(venda.ClienteId.ToString(), lida.Cliente.Id);
            Assert.Equal(new[] { 100m, 150m }, lida.Itens.Select(x => x.Total));
            Assert.Equal(250m, Assert.Single(lida.Pagamento).Valor);
        }

        [Fact]
        public void Venda_que_nao_e_de_marketplace_nao_e_obtida()
        {
            CaixaAberto(_fixture);
            var venda = Venda(NovoFuncionario(_fixture), NovoCliente(_fixture), Item(NovoProduto(_fixture), 1));
            venda.AdicionarPagamento(Dinheiro(15));
            Assert.Empty(_fixture.Executar<IVendaApplicationService>(s => s.Inserir(venda)).Textos());

            // A sale not linked to an account, and an id that matches no sale, both read as null.
            Assert.Null(Consultar(s => s.ObterVendaPorId(venda.Id.ToString())));
            Assert.Null(Consultar(s => s.ObterVendaPorId("123")));
        }
    }
}
