/*
 * Builds the records a sale test needs by sending them through the application services and the
 * bus inside a database fixture. Every write asserts that the call returned no notifications, and
 * Textos makes a failing assertion print them. The product, customer, employee, register and
 * branch helpers write to the database and return the new id. Item, Venda, Dinheiro and Prazo only
 * build view models in memory for a test to submit. CaixaAberto and Filial look up an existing
 * record first and create one only when none is found, so later calls in a run reuse it.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.CaixaDiario;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Vendas
{
    /// <summary>
    /// What a sale needs, made through the services as the caller makes it: products (cost 10,
    /// cash price 15, no stock), a customer, an employee and an open register of the login.
    /// </summary>
    internal static class VendasDeTeste
    {
        /// <summary>
        /// The notifications of a call as text, so that a failed Assert.Empty shows them.
        /// </summary>
        public static IEnumerable<string> Textos(this List<DomainNotification> notificacoes) => notificacoes.Select(x => $"{x.Key}: {x.Value}");

        public static Guid NovoProduto(BancoFixture fixture)
        {
            // The unit id is "V" plus the first five hex characters of a new Guid, upper-cased,
            // which gives each product its own six-character unit.
            var unidadeId = "V" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
            // The unit goes through the bus as a command rather than through a service, and
            // Executar hands back the notifications that the command raised.
            Assert.Empty(fixture.Executar<IBus>(b => b.SendCommand(new InserirUnidadeCommand(unidadeId, "UNIDADE DE TESTE", 1))).Textos());
            var grupo = new ProdutoGrupoViewModel { NomeGrupo = Documentos.NomeUnico("GRUPO VENDA") };
            // grupo.Id is read only after Inserir returns, so the product below refers to the
            // group that was just stored.
            Assert.Empty(fixture.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(grupo)).Textos());

            // The stock prices agree with each other: a cost of 10 with a profit of 50 gives 10 ×
            // 1.5 = 15 for both the cash and the credit price.
            var produto = new ProdutoViewModel
            {
                NomeProduto = Documentos.NomeUnico("PRODUTO VENDA"),
                ProdutoGrupoId = grupo.Id,
                UnidadeId = unidadeId,
                Ncm = "22021000",
                PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica,
                PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno,
                Estoque = new ProdutoEstoqueViewModel { Tributo = EFiscalTributo.Tributado, AliquotaIcms = 17, PrecoCompra = 10, PrecoCusto = 10, Lucro = 50, PrecoVendaVista = 15, PrecoVendaPrazo = 15, ProdutoRevenda = true, Ativo = true }
            };
            // The cash price-table row repeats the same profit of 50 and price of 15 that the
            // stock row uses.
            produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, Lucro = 50, PrecoVenda = 15 });
            Assert.Empty(fixture.Executar<IProdutoApplicationService>(s => s.Inserir(produto)).Textos());
            return produto.Id;
        }

        public static Guid NovoCliente(BancoFixture fixture)
        {
            // The customer is keyed by its person, and its credit limit of 1000 leaves room for
            // credit sales.
            var cliente = new ClienteViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("CLIENTE VENDA"), CpfCnpj = Documentos.NovoCpf() }, LimiteCredito = 1000 };
            Assert.Empty(fixture.Executar<IClienteApplicationService>(s => s.Inserir(cliente)).Textos());
            // The returned id is the person's id, read after the insert.
            return cliente.Pessoa.Id;
        }

        public static Guid NovoFuncionario(BancoFixture fixture)
        {
            var funcionario = new FuncionarioViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("VENDEDOR"), CpfCnpj = Documentos.NovoCpf() } };
            Assert.Empty(fixture.Executar<IFuncionarioApplicationService>(s => s.Inserir(funcionario)).Textos());
            return funcionario.Pessoa.Id;
        }

        /// <summary>
        /// The opening of the login's register, made when the register is not open.
        /// </summary>
        public static Guid CaixaAberto(BancoFixture fixture)
        {
            // The query returns Guid?, so when no opening exists, ?. yields null instead of
            // throwing.
            var abertura = fixture.Consultar<ICaixaRepository, Guid?>(r => r.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId)?.Id);
            if (abertura != null)
                return abertura.Value;
            // Opening a register needs an employee, so a new one is made first.
            var funcionarioId = NovoFuncionario(fixture);
            Assert.Empty(fixture.Executar<ICaixaApplicationService>(s => s.AbrirCaixa(new CaixaAberturaViewModel { CaixaId = LoginCache.CaixaId, FuncionarioId = funcionarioId, DataAbertura = DateTime.Now.AddMinutes(-1) })).Textos());
            // The id is read back from the repository. If the opening was not stored, .Id on a
            // null result throws here.
            return fixture.Consultar<ICaixaRepository, Guid>(r => r.RecuperarCaixaAberturaPorCaixaId(LoginCache.CaixaId).Id);
        }

        /// <summary>
        /// A register of the company that was never opened.
        /// </summary>
        public static Guid NovoCaixa(BancoFixture fixture)
        {
            // Unlike the other helpers, this one sets the id itself before the insert.
            var caixa = new CaixaViewModel { Id = Guid.NewGuid(), EmpresaId = LoginCache.Empresa.Id, Descricao = Documentos.NomeUnico("CAIXA") };
            Assert.Empty(fixture.Executar<ICaixaApplicationService>(s => s.Inserir(caixa)).Textos());
            return caixa.Id;
        }

        /// <summary>
        /// The defaults match NovoProduto, a price of 15 and a cost of 10. A stock factor of 1
        /// means one stock unit per unit sold.
        /// </summary>
        public static VendaItemViewModel Item(Guid produtoId, decimal quantidade, decimal preco = 15) =>
            new VendaItemViewModel { ProdutoId = produtoId, Quantidade = quantidade, Preco = preco, PrecoCusto = 10, Tributo = EFiscalTributo.Tributado, IcmsAliquota = 17, PisCofinsCst = "01", FatorEstoqueUnitario = 1 };

        public static VendaViewModel Venda(Guid funcionarioId, Guid? clienteId, params VendaItemViewModel[] itens)
        {
            // Each call makes a new sale id and a new LancamentoId, so two sales built here never
            // share them.
            var venda = new VendaViewModel { Id = Guid.NewGuid(), LancamentoId = Guid.NewGuid(), FuncionarioId = funcionarioId, ClienteId = clienteId, Cupom = "" };
            venda.Produtos.AddRange(itens);
            return venda;
        }

        /// <summary>
        /// Each payment gets its own FinanceiroValorId.
        /// </summary>
        public static PagamentoViewModel Dinheiro(decimal valor) => new PagamentoViewModel(ETipoPagamento.Dinheiro) { FinanceiroValorId = Guid.NewGuid(), Valor = valor };

        public static PagamentoViewModel Prazo(decimal valor, int dias)
        {
            var prazo = new PagamentoViewModel(ETipoPagamento.Prazo) { FinanceiroValorId = Guid.NewGuid(), Valor = valor };
            // The whole value is paid in one installment. For example, Prazo(30, 15) gives one
            // installment of 30, due 15 days after today.
            prazo.Prazo.Parcelas.Add(new PagamentoPrazoParcelaViewModel { DataVencimento = DateTime.Today.AddDays(dias), Valor = valor });
            return prazo;
        }

        /// <summary>
        /// When empresaId is null, the stock is read for the login's company.
        /// </summary>
        public static decimal EstoqueAtual(BancoFixture fixture, Guid produtoId, byte? empresaId = null) =>
            fixture.Consultar<IProdutoRepository, decimal>(r => r.RecuperarEstoquePorProdutoId(produtoId, empresaId ?? LoginCache.Empresa.Id).Estoque);

        /// <summary>
        /// A second company (branch), made once per run; products made after it have stock rows in it.
        /// </summary>
        public static byte Filial(BancoFixture fixture)
        {
            const string identificacao = "FILIAL VENDAS";
            // Branches are found by their Identificacao text among all companies.
            var filial = fixture.Consultar<IEmpresaApplicationService, List<EmpresaBuscarCommand>>(s => s.ObterRelacaoEmpresas()).FirstOrDefault(x => x.Identificacao == identificacao);
            if (filial != null)
                return filial.Id;
            // The company is built from NovaEmpresa, with a new person id and a fixed CNPJ and
            // identification, so that later calls find it.
            var empresa = BancoFixture.NovaEmpresa();
            empresa.Pessoa.Id = Guid.NewGuid();
            empresa.Pessoa.CpfCnpj = "11444777000161";
            empresa.Pessoa.Nome = "FILIAL TESTE LTDA";
            empresa.Identificacao = identificacao;
            Assert.Empty(fixture.Executar<IEmpresaApplicationService>(s => s.Inserir(empresa)).Textos());
            // Single throws if no company, or more than one, carries this identification.
            return fixture.Consultar<IEmpresaApplicationService, List<EmpresaBuscarCommand>>(s => s.ObterRelacaoEmpresas()).Single(x => x.Identificacao == identificacao).Id;
        }
    }
}
