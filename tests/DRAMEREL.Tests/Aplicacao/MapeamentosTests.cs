/*
 * Checks the AutoMapper profiles the application registers. Each test builds a fresh container
 * through NativeInjectorBootStrapper and takes its IMapper. The tests then map view models to
 * commands and an entity back to a view model, asserting the members whose names differ between
 * the two sides. Nothing is shared between the tests, so they can run in any order.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.IoC;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DRAMEREL.Tests.Aplicacao
{
    public class MapeamentosTests
    {
        /// <summary>
        /// Goes through RegisterServices rather than building profiles by hand, so the mapper
        /// carries whatever profiles that registration adds.
        /// </summary>
        private static IMapper CriarMapper()
        {
            var services = new ServiceCollection();
            NativeInjectorBootStrapper.RegisterServices(services);
            return services.BuildServiceProvider().GetRequiredService<IMapper>();
        }

        [Fact]
        public void Configuracao_dos_perfis_e_valida()
        {
            // Fails if any destination member of any map has no source and no explicit ignore.
            // This catches a renamed property before the value tests below do.
            CriarMapper().ConfigurationProvider.AssertConfigurationIsValid();
        }

        [Fact]
        public void Cliente_vai_ao_comando_pelo_construtor_e_venda_volta_a_tela()
        {
            var mapper = CriarMapper();
            var pessoaId = Guid.NewGuid();
            var cliente = new ClienteViewModel
            {
                Pessoa = new PessoaViewModel { Id = pessoaId, Nome = "FULANO DE TAL", CpfCnpj = "529.982.247-25" },
                LimiteCredito = 150m,
                FormaFechamento = EFormaFechamento.DiaEspecifico,
                DiaFechamento = 10,
                CobrancaUF = "SP"
            };

            // The command's Id is expected to come from Pessoa.Id. CobrancaUF must land in
            // CobrancaUf, a name that differs only in case.
            var command = mapper.Map<InserirClienteCommand>(cliente);

            Assert.Equal(pessoaId, command.Id);
            Assert.Equal("FULANO DE TAL", command.Pessoa.Nome);
            Assert.Equal("529.982.247-25", command.Pessoa.CpfCnpj);
            Assert.Equal(150m, command.LimiteCredito);
            Assert.Equal(EFormaFechamento.DiaEspecifico, command.FormaFechamento);
            Assert.Equal("SP", command.CobrancaUf);

            // A Venda built with no products. Its CPFCNPJ is given formatted, so the mapped
            // document can be checked as digits only.
            var venda = new Venda(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(),
                new CPFCNPJ("11.222.333/0001-81"), 100m, 10m, 5m, 95m, "123");

            var model = mapper.Map<VendaViewModel>(venda);

            Assert.Equal(venda.Id, model.Id);
            Assert.Equal(venda.ClienteId, model.ClienteId);
            // 11.222.333/0001-81 without its dots, slash and dash gives 11222333000181.
            Assert.Equal("11222333000181", model.CpfCnpj.Documento);
            Assert.Equal("123", model.Cupom);
            // ProcessarEstoque is never set in this test, so its true value comes from the mapping
            // or a default.
            Assert.True(model.ProcessarEstoque);
            Assert.Empty(model.Produtos);
        }

        [Fact]
        public void Natureza_e_compra_vao_aos_comandos_pelos_parametros_de_nomes_diferentes()
        {
            var mapper = CriarMapper();
            var grupoId = Guid.NewGuid();

            // MovimentacaoEstoqueGrupoId has to reach MovimentacaoGrupoId, which differs from it
            // by the word Estoque.
            var natureza = mapper.Map<InserirFiscalNaturezaCommand>(new FiscalNaturezaViewModel { Id = Guid.NewGuid(), Natureza = "VENDA", MovimentacaoEstoqueGrupoId = grupoId });

            Assert.Equal("VENDA", natureza.Natureza);
            Assert.Equal(grupoId, natureza.MovimentacaoGrupoId);

            // No payment is added, so Pagamentos must map to an empty list.
            var compra = new CompraViewModel
            {
                Fornecedor = new FornecedorViewModel { Id = Guid.NewGuid(), Pessoa = new PessoaViewModel { Id = Guid.NewGuid() } },
                TotalNota = 100m, TotalDesconto = 3m, TotalIcmsSt = 2m, TotalIPI = 4m, LancarFinanceiro = true
            };
            var produto = new CompraProdutoViewModel { ProdutoId = Guid.NewGuid(), Quantidade = 2m, Preco = 10m, Cfop = "1102" };
            produto.Lotes.Add(new ProdutoLoteViewModel { NumeroLote = "L1", DataVencimento = DateTime.Today });
            produto.AdicionarTabelaPreco(new CompraProdutoPrecoVendaViewModel { TabelaPrecoId = Guid.NewGuid(), PrecoVenda = 15m });
            compra.AdicionarProduto(produto);

            var command = mapper.Map<InserirCompraCommand>(compra);

            // PessoaId must come from the supplier's Pessoa.Id, not the supplier's own Id. That is
            // why the two are given different Guids above.
            Assert.Equal(compra.Fornecedor.Pessoa.Id, command.PessoaId);
            Assert.Equal(3m, command.Desconto);
            Assert.Equal(2m, command.TotalSt);
            Assert.Equal(4m, command.TotalIpi);
            Assert.Equal(100m, command.TotalCompra);
            // AtualizaEstoque is not set on the view model, so its true value comes from the
            // mapping or a default.
            Assert.True(command.AtualizaEstoque);
            Assert.True(command.FinanceiroLancado);
            Assert.Empty(command.Pagamentos);
            var item = Assert.Single(command.Produtos);
            // 2 units at 10 give a TotalProduto of 20.
            Assert.Equal(20m, item.TotalProduto);
            Assert.Equal("L1", Assert.Single(item.Lotes).NumeroLote);
            Assert.Equal(15m, Assert.Single(item.TabelaPreco).Preco);
        }
    }
}
