/*
 * Creates the records the operation tests read, each through its application service, and fails at
 * once with the full list of notifications if a call raises any. NovoProduto makes a unit, and a
 * group when none is given, before the product. Vender opens the login's register through
 * CaixaAberto before inserting the sale. Estoque and CustoLucro then read the product's stock row
 * for the login company.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.CaixaDiario;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// What these jobs read, made through the services as the caller makes it: a group, products
    /// in it, an employee, a customer, the open register of the login and cash sales.
    /// </summary>
    internal static class Dados
    {
        /// <summary>
        /// A call that must raise no notification; a failure shows them in full.
        /// </summary>
        public static void SemNotificacoes(this List<DomainNotification> notificacoes)
        {
            // An empty list passes silently, and each notification becomes a Key: Value line of
            // the failure message; a null list throws from Any.
            if (notificacoes.Any())
                Assert.Fail(string.Join("\n", notificacoes.Select(x => $"{x.Key}: {x.Value}")));
        }

        public static ProdutoGrupoViewModel NovoGrupo(BancoFixture fixture)
        {
            var grupo = new ProdutoGrupoViewModel { NomeGrupo = Documentos.NomeUnico("GRUPO") };
            fixture.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(grupo)).SemNotificacoes();
            // The view model given to Inserir is the one returned, and NovoProduto reads the
            // group's Id from it.
            return grupo;
        }

        /// <summary>
        /// A resale product of its own unit: cost 10, cash price 15, the stock given.
        /// </summary>
        public static ProdutoViewModel NovoProduto(BancoFixture fixture, Guid? grupoId = null, decimal estoque = 0)
        {
            // T plus five uppercase hex digits gives each product a new unit of six characters.
            var unidadeId = "T" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
            fixture.Executar<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = unidadeId, Descricao = "UNIDADE DE TESTE", FracaoUnitaria = 1 })).SemNotificacoes();
            // A cost of 10 with a 50% margin gives 15 (10 x 1.5), which is used for both the cash
            // and credit prices.
            var produto = new ProdutoViewModel
            {
                NomeProduto = Documentos.NomeUnico("PRODUTO"),
                ProdutoGrupoId = grupoId ?? NovoGrupo(fixture).Id,
                UnidadeId = unidadeId,
                Ncm = "22021000",
                PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica,
                PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno,
                Estoque = new ProdutoEstoqueViewModel { Estoque = estoque, Tributo = EFiscalTributo.Tributado, AliquotaIcms = 17, PrecoCompra = 10, PrecoCusto = 10, Lucro = 50, PrecoVendaVista = 15, PrecoVendaPrazo = 15, ProdutoRevenda = true, Ativo = true }
            };
            // This cash price table row repeats the stock row's 50% margin and price of 15.
            produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, Lucro = 50, PrecoVenda = 15 });
            fixture.Executar<IProdutoApplicationService>(s => s.Inserir(produto)).SemNotificacoes();
            return produto;
        }

        public static Guid NovoCliente(BancoFixture fixture)
        {
            var cliente = new ClienteViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("CLIENTE"), CpfCnpj = Documentos.NovoCpf() }, LimiteCredito = 1000 };
            fixture.Executar<IClienteApplicationService>(s => s.Inserir(cliente)).SemNotificacoes();
            // The customer's id is its Pessoa's id, the value sales take as ClienteId.
            return cliente.Pessoa.Id;
        }

        public static Guid NovoFuncionario(BancoFixture fixture)
        {
            var funcionario = new FuncionarioViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("FUNCIONARIO"), CpfCnpj = Documentos.NovoCpf() } };
            fixture.Executar<IFuncionarioApplicationService>(s => s.Inserir(funcionario)).SemNotificacoes();
            return funcionario.Pessoa.Id;
        }

        /// <summary>
        /// The login's register, opened when it is not open.
        /// </summary>
        public static void CaixaAberto(BancoFixture fixture)
        {
            // The check and the opening run under one lock on the Dados type, so two callers in
            // this process cannot both find the register closed and both open it.
            lock (typeof(Dados))
            {
                // Any opening found for the login's register means it is open already, and nothing
                // is done.
                if (fixture.Consultar<ICaixaRepository, object>(r => r.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId)) != null)
                    return;
                // Dated a minute back, so the opening is earlier than DateTime.Now of any sale
                // made right after it; a new employee opens the register.
                var abertura = new CaixaAberturaViewModel { CaixaId = LoginCache.CaixaId, FuncionarioId = NovoFuncionario(fixture), DataAbertura = DateTime.Now.AddMinutes(-1) };
                fixture.Executar<ICaixaApplicationService>(s => s.AbrirCaixa(abertura)).SemNotificacoes();
            }
        }

        /// <summary>
        /// The default price of 15 matches NovoProduto's cash price, and the cost of 10 and ICMS
        /// rate of 17 match its stock row.
        /// </summary>
        public static VendaItemViewModel Item(Guid produtoId, decimal quantidade, decimal preco = 15) =>
            new VendaItemViewModel { ProdutoId = produtoId, Quantidade = quantidade, Preco = preco, PrecoCusto = 10, Tributo = EFiscalTributo.Tributado, IcmsAliquota = 17, PisCofinsCst = "01", FatorEstoqueUnitario = 1 };

        /// <summary>
        /// A sale paid in cash, made through the sales service; delivered when an address is given.
        /// </summary>
        public static VendaViewModel Vender(BancoFixture fixture, Guid funcionarioId, Guid clienteId, VendaEntregaViewModel entrega, params VendaItemViewModel[] itens)
        {
            CaixaAberto(fixture);
            var venda = new VendaViewModel { Id = Guid.NewGuid(), LancamentoId = Guid.NewGuid(), FuncionarioId = funcionarioId, ClienteId = clienteId, Cupom = "", Entrega = entrega };
            venda.Produtos.AddRange(itens);
            // The payment takes TotalLiquido after the items are added, so the cash covers the
            // items of this sale.
            venda.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.Dinheiro) { FinanceiroValorId = Guid.NewGuid(), Valor = venda.TotalLiquido });
            fixture.Executar<IVendaApplicationService>(s => s.Inserir(venda)).SemNotificacoes();
            return venda;
        }

        public static decimal Estoque(BancoFixture fixture, Guid produtoId) =>
            fixture.Consultar<IProdutoRepository, decimal>(r => r.RecuperarEstoquePorProdutoId(produtoId, LoginCache.Empresa.Id).Estoque);

        /// <summary>
        /// Cost and margin come from a single stock row read, for example (10, 50) for a product as
        /// NovoProduto sets it.
        /// </summary>
        public static (decimal, decimal) CustoLucro(BancoFixture fixture, Guid produtoId) =>
            fixture.Consultar<IProdutoRepository, (decimal, decimal)>(r => { var e = r.RecuperarEstoquePorProdutoId(produtoId, LoginCache.Empresa.Id); return (e.PrecoCusto, e.Lucro); });
    }
}
