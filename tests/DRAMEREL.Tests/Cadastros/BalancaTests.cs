/*
 * Tests the scale export against the shared database of the BancoFixture collection. Each test
 * first inserts its own rows (group, brand, nutrition and extra records, products) with random
 * names and codes. It then reads the BalancaApplicationService results, ProdutosBalanca for the
 * item list and Arquivos for the text files, and checks fixed-width lines built from the known
 * inputs. The MGV7 part flips a company setting and always restores it in a finally block.
 */
using DRAMEREL.ApplicationService.Interfaces.Balancas;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Balanca;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Produtos;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// The scale files made from the products with a scale code.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class BalancaTests
    {
        private readonly BancoFixture _banco;

        public BalancaTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// Runs an application-service call through the fixture and fails the test unless Executar
        /// returns an empty collection.
        /// </summary>
        private void Inserir<T>(Action<T> chamada) => Assert.Empty(_banco.Executar(chamada));

        /// <summary>
        /// Builds and inserts a KG product sold by scale, with a five-day expiry, and returns the
        /// view model so callers can match its name in the files.
        /// </summary>
        private ProdutoViewModel NovoProduto(string nome, EProdutoBalancaIntegracao integracao, int codigo, decimal preco, Guid grupoId, Guid marcaId, Guid? nutricionalId = null, Guid? extraId = null)
        {
            var produto = new ProdutoViewModel
            {
                NomeProduto = nome, ProdutoGrupoId = grupoId, ProdutoMarcaId = marcaId, UnidadeId = "KG", Ncm = "02013000",
                PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica, PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno,
                BalancaIntegracao = integracao, BalancaCodigoProduto = codigo, BalancaDiasVencimento = 5,
                ProdutoInformacaoNutricionalId = nutricionalId, ProdutoInformacaoExtraId = extraId
            };
            produto.Estoque.Tributo = EFiscalTributo.Isento;
            // Both prices and the cash-table row carry the same value, so every file shows this
            // one price whichever source it reads.
            produto.Estoque.PrecoVendaVista = produto.Estoque.PrecoVendaPrazo = preco;
            produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorViewModel { TabelaPrecoId = TabelaPreco.Factory.Vista.Id, PrecoVenda = preco });
            Inserir<IProdutoApplicationService>(s => s.Inserir(produto));
            return produto;
        }

        [Fact]
        public void Arquivos_trazem_uma_linha_por_produto_de_balanca()
        {
            // The KG unit is inserted only when the database lacks it, so the test can run again
            // on the same database.
            if (_banco.Consultar<IUnidadeApplicationService, object>(s => s.ProcurarPorId("KG")) == null)
                Inserir<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = "KG", Descricao = "QUILOGRAMA", FracaoUnitaria = 1 }));
            // The random suffixes keep group and brand names unique on every run.
            var grupo = new ProdutoGrupoViewModel { Id = Guid.NewGuid(), NomeGrupo = "ACOUGUE " + Guid.NewGuid().ToString("N")[..8] };
            Inserir<IProdutoGrupoApplicationService>(s => s.Inserir(grupo));
            var marca = new ProdutoMarcaViewModel { Id = Guid.NewGuid(), NomeMarca = "PROPRIA " + Guid.NewGuid().ToString("N")[..8] };
            Inserir<IProdutoMarcaApplicationService>(s => s.Inserir(marca));
            // Next excludes its upper bound, so the code is at most 999998 and code + 1 at most
            // 999999: both still fit the six-digit fields below.
            var codigo = Random.Shared.Next(100000, 999999);
            var nutri = new ProdutoInformacaoNutricionalViewModel
            {
                Id = Guid.NewGuid(), CodigoNutricional = codigo, Descricao = "CARNE " + codigo, Quantidade = "100", UnidadePorcao = "0", ParteInteiraMedCaseira = "1",
                ParteDecimalMedCaseira = "0", MedCaseiraUtilizada = "18", ValorEnergetico = "250", Carboidratos = "0", Proteinas = "26", GordurasTotais = "15",
                GordurasSaturadas = "6", GordurasTrans = "0", FibraAlimentar = "0", Sodio = "55", Lactose = "0", Galactose = "0"
            };
            Inserir<IProdutoInformacaoNutricionalApplicationService>(s => s.Inserir(nutri));
            var extra = new ProdutoInformacaoExtraViewModel { Id = Guid.NewGuid(), CodigoExtra = codigo, Descricao = "CONSERVACAO " + codigo, Observacao = "MANTER REFRIGERADO", Linha1 = "DE 0 A 4 GRAUS" };
            Inserir<IProdutoInformacaoExtraApplicationService>(s => s.Inserir(extra));

            var picanha = NovoProduto("PICANHA " + codigo, EProdutoBalancaIntegracao.Peso, codigo, 89.9m, grupo.Id, marca.Id, nutri.Id, extra.Id);
            var marmita = NovoProduto("MARMITA " + codigo, EProdutoBalancaIntegracao.Valor, codigo + 1, 25m, grupo.Id, marca.Id);
            // A scale code of 0 must keep a product out of the files (checked in CADTXT).
            NovoProduto("SEM CODIGO " + codigo, EProdutoBalancaIntegracao.Peso, 0, 10m, grupo.Id, marca.Id);

            var itens = _banco.Consultar<IBalancaApplicationService, List<BalancaItemViewModel>>(s => s.ProdutosBalanca(1));
            Assert.Contains(itens, i => i.NomeProduto == picanha.NomeProduto);
            var arquivos = _banco.Consultar<IBalancaApplicationService, List<ArquivoBalancaViewModel>>(s => s.Arquivos(1));
            Assert.Equal(new[] { "CADTXT.TXT", "SETORTXT.TXT", "CADASTRO.TXT", "ITENSMGV.txt", "INFNUTRI.txt", "TXINFO.txt" }, arquivos.Select(a => a.NomeArquivo));
            // This local function reads the variable arquivos, not a copy, so after it is
            // reassigned at 517 the same calls read the MGV7 files.
            string[] Linhas(string nome) => arquivos.Single(a => a.NomeArquivo == nome).Conteudo.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

            // Worked example: price 89.90 appears as 0008990, then 005 for the five days. The
            // letter after the code is P for the weighed product and U for the one sold by value.
            Assert.Contains($"{codigo:000000}P{picanha.NomeProduto,-22}0008990005", Linhas("CADTXT.TXT"));
            Assert.Contains($"{codigo + 1:000000}U{marmita.NomeProduto,-22}0002500005", Linhas("CADTXT.TXT"));
            Assert.DoesNotContain(Linhas("CADTXT.TXT"), l => l.Contains("SEM CODIGO " + codigo));
            // The third character is 1 for the weighed product and 0 for the one sold by value;
            // here the price field is 008990.
            Assert.Contains($"011{codigo:000000}008990005{picanha.NomeProduto,-50}000000000000000", Linhas("CADASTRO.TXT"));
            Assert.Contains($"010{codigo + 1:000000}002500005{marmita.NomeProduto,-50}000000000000000", Linhas("CADASTRO.TXT"));
            Assert.Contains(Linhas("ITENSMGV.txt"), l => l.StartsWith($"010{codigo:000000}008990005{picanha.NomeProduto,-50}{codigo:000000}0000{codigo:000000}1"));
            Assert.Contains($"N{codigo:000000}01000010180250000002601500600000000055", Linhas("INFNUTRI.txt"));
            // Length check: a 6-digit code, the observation padded to 100, then 15 text lines of
            // 56 characters, the first of them Linha1.
            Assert.Contains(Linhas("TXINFO.txt"), l => l.StartsWith($"{codigo:000000}{"MANTER REFRIGERADO",-100}{"DE 0 A 4 GRAUS",-56}") && l.Length == 6 + 100 + 15 * 56);

            // The company's MGV7 setting swaps the three Toledo files for their MGV7 layout.
            var anterior = ConfiguracaoEmpresa.Trocar(_banco, "ArquivoBalancaMgv7", true);
            // The finally block puts back the previous value even if Arquivos throws, so later
            // tests in the collection see the setting they expect.
            try { arquivos = _banco.Consultar<IBalancaApplicationService, List<ArquivoBalancaViewModel>>(s => s.Arquivos(1)); }
            finally { ConfiguracaoEmpresa.Trocar(_banco, "ArquivoBalancaMgv7", anterior); }
            Assert.Contains(Linhas("ITENSMGV.txt"), l => l.StartsWith($"010{codigo:000000}008990005") && l.EndsWith($"|01|{"",70}{new string('0', 25)}||0||{new string('0', 22)}"));
            Assert.Contains(Linhas("INFNUTRI.txt"), l => l.StartsWith($"N{codigo:000000}01000010180250000002601500600000000055" + "0000|1100100"));
            // In the MGV7 layout the same record carries 20 text lines of 56 instead of 15.
            Assert.Contains(Linhas("TXINFO.txt"), l => l.StartsWith($"{codigo:000000}{"MANTER REFRIGERADO",-100}") && l.Length == 6 + 100 + 20 * 56);
        }

        [Fact]
        public void Lista_da_balanca_traz_com_preco_zero_o_produto_sem_tabela_a_vista()
        {
            var produto = ProdutoTests.NovoProduto(ProdutoTests.NovoGrupo(_banco, "BALANCA SEM TABELA " + Guid.NewGuid()), "QUEIJO " + Guid.NewGuid().ToString("N")[..8], 3, 20, 40);
            produto.BalancaIntegracao = EProdutoBalancaIntegracao.Peso;
            // The random six-digit code puts the product into the scale list without clashing with
            // codes from earlier runs.
            produto.BalancaCodigoProduto = Random.Shared.Next(100000, 999999);
            // Clearing the price tables leaves the product with no cash-table row, the case under
            // test.
            produto.TabelaPreco.Clear();
            Inserir<IProdutoApplicationService>(s => s.Inserir(produto));

            var itens = _banco.Consultar<IBalancaApplicationService, List<BalancaItemViewModel>>(s => s.ProdutosBalanca(1));

            // Assert.Single also fails if the product is listed twice; its price must come out as
            // zero, not as some other price of the product.
            Assert.Equal(0m, Assert.Single(itens, i => i.ProdutoId == produto.Id).PrecoVenda);
        }
    }
}
