/*
 * Builds one ImportacaoViewModel holding every kind of legacy record, sends it to Importar and
 * checks each record through the matching read service or repository. Records refer to each other
 * by Ids that already exist on the view models before the import. The builder therefore wires
 * products to their unit, group, brand, supplier, extra and nutrition information and recipe in
 * memory. The second test breaks one receivable and checks that the first product and the first
 * customer are not stored either. Opening stock can also be posted on its own through
 * EntradaEstoque.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Importacao;
using DRAMEREL.ApplicationService.Interfaces.Receitas;
using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.Importacao;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Receitas;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using DRAMEREL.Tests.Estoque;
using Xunit;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// Legacy data import and opening stock.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ImportacaoTests
    {
        private readonly BancoFixture _banco;

        public ImportacaoTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Template product with cost 10, 50 profit and sale price 15, both in its stock data and
        /// in the cash price table. The caller supplies the unit, group, brand and legacy code.
        /// </summary>
        private static ProdutoViewModel Produto(string unidade, Guid grupo, Guid marca, string codigoAntigo) => new ProdutoViewModel
        {
            NomeProduto = Documentos.NomeUnico("PRODUTO IMPORTADO"),
            ProdutoGrupoId = grupo,
            ProdutoMarcaId = marca,
            UnidadeId = unidade,
            Ncm = "22021000",
            CodigoAntigo = codigoAntigo,
            PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica,
            PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno,
            Estoque = new ProdutoEstoqueViewModel { Tributo = EFiscalTributo.Tributado, AliquotaIcms = 17, PrecoCompra = 10, PrecoCusto = 10, Lucro = 50, PrecoVendaVista = 15, PrecoVendaPrazo = 15, ProdutoRevenda = true, Ativo = true },
            TabelaPreco = { new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, Lucro = 50, PrecoVenda = 15 } }
        };

        /// <summary>
        /// A unit, a group, a brand, a supplier, two customers with an open balance each and the
        /// company itself as a customer, two
        /// products linked to the supplier with their opening stock of 7 and 4, the first with its
        /// extra and nutrition information and a recipe of 2 of the second.
        /// </summary>
        private static ImportacaoViewModel Importacao()
        {
            var importacao = new ImportacaoViewModel();
            importacao.Unidades.Add(new UnidadeViewModel { Id = "I" + ProdutosDeTeste.Sufixo(), Descricao = "UNIDADE IMPORTADA", FracaoUnitaria = 1 });
            importacao.ProdutoGrupos.Add(new ProdutoGrupoViewModel { NomeGrupo = Documentos.NomeUnico("GRUPO IMPORTADO") });
            importacao.ProdutoMarcas.Add(new ProdutoMarcaViewModel { NomeMarca = Documentos.NomeUnico("MARCA IMPORTADA") });
            importacao.Fornecedores.Add(new FornecedorViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("FORNECEDOR IMPORTADO"), CpfCnpj = NotasDeTeste.NovoCnpj() } });
            // Two customers with receivables of 120 and 80, both under duplicate number 55 and due
            // in ten days.
            foreach (var valor in new[] { 120M, 80M })
            {
                // A customer takes its person's id.
                var cliente = new ClienteViewModel { Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("CLIENTE IMPORTADO"), CpfCnpj = Documentos.NovoCpf() }, LimiteCredito = 500 };
                importacao.Clientes.Add(cliente);
                // ClienteId is the person's Id, following the rule in the comment above.
                importacao.ContasReceber.Add(new ContaClientePendenteIncluirViewModel { ClienteId = cliente.Pessoa.Id, DataVencimento = DateTime.Today.AddDays(10), Valor = valor, NumeroDuplicata = 55, Observacao = "SALDO IMPORTADO" });
            }
            // The company's own document is among the legacy customers.
            importacao.Clientes.Add(new ClienteViewModel { Pessoa = new PessoaViewModel { Nome = "EMPRESA TESTE LTDA", CpfCnpj = "11222333000181 " } });
            // One entry movement in the stock adjustment group. Each product adds a line to it at
            // price 10.
            importacao.EstoqueInicial = new MovimentacaoEstoqueViewModel { MovimentacaoEstoqueGrupoId = MovimentacaoEstoqueGrupo.Factory.AcertoEstoqueId, Operacao = EFiscalTipoOperacao.Entrada, Observacao = "ESTOQUE INICIAL" };
            // Legacy codes 101 and 102 with quantities 7 and 4. The supplier codes become "F101"
            // and "F102".
            foreach (var (codigo, quantidade) in new[] { ("101", 7M), ("102", 4M) })
            {
                var produto = Produto(importacao.Unidades[0].Id, importacao.ProdutoGrupos[0].Id, importacao.ProdutoMarcas[0].Id, codigo);
                importacao.Produtos.Add(produto);
                importacao.ComprasProdutosFornecedores.Add(new VincularProdutoFornecedorViewModel { FornecedorId = importacao.Fornecedores[0].Id, ProdutoId = produto.Id, CodigoProdutoFornecedor = "F" + codigo, FracaoVenda = 1 });
                importacao.EstoqueInicial.Produtos.Add(new MovimentacaoEstoqueProdutoViewModel { ProdutoId = produto.Id, Quantidade = quantidade, Preco = 10 });
            }
            importacao.ProdutosInformacoesExtras.Add(new ProdutoInformacaoExtraViewModel { CodigoExtra = 1, Descricao = "CONSERVAR REFRIGERADO", Linha1 = "CONSERVAR ENTRE 0 E 5 GRAUS" });
            importacao.ProdutosInformacoesNutricionais.Add(new ProdutoInformacaoNutricionalViewModel { CodigoNutricional = 1, Descricao = "PORCAO 200 ML", Quantidade = "200", ValorEnergetico = "85" });
            // Only the first product gets the extra and nutrition information.
            importacao.Produtos[0].ProdutoInformacaoExtraId = importacao.ProdutosInformacoesExtras[0].Id;
            importacao.Produtos[0].ProdutoInformacaoNutricionalId = importacao.ProdutosInformacoesNutricionais[0].Id;
            // The recipe for the first product takes 2 of the second product per unit.
            importacao.Receitas.Add(new ReceitaViewModel { Id = Guid.NewGuid(), NomeReceita = Documentos.NomeUnico("RECEITA IMPORTADA"), ProdutoId = importacao.Produtos[0].Id, QuantidadeUnidade = 1,
                Ingredientes = { new ReceitaIngredienteViewModel { Id = Guid.NewGuid(), ProdutoId = importacao.Produtos[1].Id, Quantidade = 2 } } });
            return importacao;
        }

        private ProdutoViewModel Lido(Guid produtoId) => _banco.Consultar<IProdutoApplicationService, ProdutoViewModel>(s => s.RecuperarPorId(produtoId));

        [Fact]
        public void Importacao_grava_cadastros_vinculos_saldos_e_estoque_inicial()
        {
            var importacao = Importacao();

            Assert.Empty(_banco.Executar<IImportacaoApplicationService>(s => s.Importar(importacao)).Mensagens());

            var produto = Lido(importacao.Produtos[0].Id);
            // Legacy code "101" becomes CodigoProduto 101.
            Assert.Equal((importacao.Produtos[0].NomeProduto, 101, importacao.ProdutoMarcas[0].Id), (produto.NomeProduto, produto.CodigoProduto, produto.ProdutoMarcaId));
            Assert.Equal((importacao.ProdutosInformacoesExtras[0].Id, importacao.ProdutosInformacoesNutricionais[0].Id), (produto.ProdutoInformacaoExtraId, produto.ProdutoInformacaoNutricionalId));
            var receita = _banco.Consultar<IReceitaApplicationService, ReceitaViewModel>(s => s.RecuperarPorId(importacao.Receitas[0].Id));
            Assert.Equal((importacao.Produtos[1].Id, 2M), (Assert.Single(receita.Ingredientes).ProdutoId, receita.Ingredientes[0].Quantidade));
            // Opening stock of 7 and 4, in product order.
            Assert.Equal(new[] { 7M, 4M }, importacao.Produtos.Select(x => EstoqueDeTeste.Estoque(_banco, x.Id)));
            Assert.NotNull(_banco.Consultar<IProdutoRepository, object>(r => r.RecuperarPorCodigoProdutoFornecedor("F102", importacao.Fornecedores[0].Id)));
            Assert.Equal(importacao.Fornecedores[0].Id, _banco.Consultar<IFornecedorApplicationService, FornecedorViewModel>(s => s.RecuperarCpfCnpj(importacao.Fornecedores[0].Pessoa.CpfCnpj)).Id);
            Assert.Null(_banco.Consultar<IClienteRepository, Cliente>(r => r.RecuperarPorCpfCnpj(new CPFCNPJ("11222333000181"))));
            // Only the first two customers; the third is the company's own document.
            var pendentes = importacao.Clientes.Take(2).Select(c => Assert.Single(_banco.Consultar<IFinanceiroApplicationService, List<FinanceiroPendenteViewCommand>>(s => s.ValoresPendentesDoCliente(c.Pessoa.Id, false))));
            // NumeroDuplicata is nullable, so ?? 0 lets the tuples compare.
            Assert.Equal(new[] { (120M, 55), (80M, 55) }, pendentes.Select(x => (x.Saldo, x.NumeroDuplicata ?? 0)));

            // Opening stock sent on its own moves the stock.
            Assert.Empty(_banco.Executar<IImportacaoApplicationService>(s => s.EntradaEstoque(EstoqueDeTeste.Movimentacao(EFiscalTipoOperacao.Entrada, importacao.Produtos[1].Id, 3))).Mensagens());
            Assert.Equal(7M, EstoqueDeTeste.Estoque(_banco, importacao.Produtos[1].Id));
        }

        [Fact]
        public void Importacao_com_saldo_sem_valor_notifica_e_nao_grava_nada()
        {
            var importacao = Importacao();
            // A zero value on the second receivable is enough to fail the whole import.
            importacao.ContasReceber[1].Valor = 0;

            var notificacoes = _banco.Executar<IImportacaoApplicationService>(s => s.Importar(importacao));

            Assert.Contains("Valor: Informe o valor.", notificacoes.Mensagens());
            // The first product and the first customer are valid records, yet neither exists after
            // the failed import.
            Assert.Null(Lido(importacao.Produtos[0].Id));
            Assert.Null(_banco.Consultar<IClienteRepository, Cliente>(r => r.RecuperarPorId(importacao.Clientes[0].Pessoa.Id)));
        }
    }
}
