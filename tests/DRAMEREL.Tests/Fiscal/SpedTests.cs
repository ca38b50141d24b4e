/*
 * Generates SPED Fiscal and SPED Contribuições files for fixed past months through
 * ISpedApplicationService and checks them record by record. The database tests first register an
 * accountant for company 1 and reload LoginCache.Empresa, then import an issued NF-e and record a
 * purchase dated inside the month, so the files carry C100 records for both. Each of those tests
 * saves LoginCache.Empresa and restores it in finally because it replaces the cached company. Two
 * tests check the rounding and PIS/COFINS apuration helpers directly, without the fixture.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.ControleCompra;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Services.ControleFiscal.Sped;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// SPED files of past months only this class uses: an NF-e the company issued and a
    /// purchase, with the company's accountant set through its service.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class SpedTests
    {
        /// <summary>
        /// A fixed past month; the freight test uses the month after so its note does not change
        /// this month's totals.
        /// </summary>
        private static readonly DateTime Periodo = new DateTime(2021, 5, 1);
        private readonly BancoFixture _banco;

        public SpedTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// The period covers the whole month: 2021-05-01 plus one month minus one day gives
        /// 2021-05-31.
        /// </summary>
        private static SpedConfiguracaoViewModel Configuracao(bool contribuicoes) =>
            new SpedConfiguracaoViewModel(contribuicoes) { DataInicial = Periodo, DataFinal = Periodo.AddMonths(1).AddDays(-1) };

        /// <summary>
        /// Splits on either line ending and drops empty entries, so a trailing newline leaves no
        /// empty last element and the last entry is the 9999 record.
        /// </summary>
        private static string[] Linhas(string arquivo) => arquivo.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// The count a block's closing record (X990) must carry: its own lines.
        /// </summary>
        private static void AssertBloco(string[] linhas, string bloco) =>
            Assert.Contains($"|{bloco}990|{linhas.Count(x => x.StartsWith("|" + bloco))}|", linhas);

        /// <summary>
        /// The company's accountant, set through its service; LoginCache.Empresa is read again.
        /// </summary>
        private void InserirContador()
        {
            // A unique name and a new CPF keep repeated inserts from clashing in the shared
            // database.
            var contador = new ContadorViewModel
            {
                Pessoa = new PessoaViewModel { Nome = Documentos.NomeUnico("CONTADOR"), CpfCnpj = Documentos.NovoCpf(), CidadeId = BancoFixture.CidadeId, Cep = "76954000", Logradouro = "RUA DO CONTADOR", Numero = "10", Bairro = "CENTRO", Email = "contador@teste.com.br" },
                Crc = "RO-012345/O-1"
            };
            // Links the accountant to company 1, the company the tests load.
            contador.ContadorEmpresas.Add(new ContadorEmpresaViewModel { EmpresaId = 1 });
            Assert.Empty(_banco.Executar<IContadorApplicationService>(s => s.Inserir(contador)).Mensagens());
            // LoginCache.Empresa is read again so it carries the new accountant link; without it
            // SpedFiscal refuses, as the last test shows.
            _banco.Consultar<IEmpresaRepository, Empresa>(r => LoginCache.Empresa = r.RecuperarPorId(1));
        }

        [Fact]
        public void Sped_fiscal_e_contribuicoes_do_periodo_trazem_a_abertura_a_nota_emitida_a_compra_e_os_totais()
        {
            var empresa = LoginCache.Empresa;
            try
            {
                InserirContador();

                // The issued note is dated 10 May, nine days after the start of the period.
                var (nota, _, _, notificacoes) = FiscalConsultaTests.ImportarNota(_banco, Periodo.AddDays(9));
                Assert.Empty(notificacoes);
                // The purchase's note is dated 5 May and its delivery is set to 6 May, both inside
                // the period.
                var (_, _, compra) = CompraTests.LerCompra(_banco, dataNota: Periodo.AddDays(4));
                compra.DataEntrega = Periodo.AddDays(5);
                // Every purchase line gets the purchase nature before the purchase is recorded.
                compra.Produtos.ForEach(x => x.FiscalNaturezaId = FiscalNatureza.Factory.CompraId());
                Assert.Empty(_banco.Executar<ICompraApplicationService>(s => s.InserirCompra(compra)).Mensagens());

                var fiscal = Linhas(_banco.Consultar<ISpedApplicationService, string>(s => s.SpedFiscal(Configuracao(false))));
                Assert.StartsWith("|0000|", fiscal[0]);
                // The header carries the period as ddMMyyyy, 01052021 to 31052021, then the
                // company name and CNPJ.
                Assert.Contains("|01052021|31052021|EMPRESA TESTE LTDA|11222333000181|", fiscal[0]);
                Assert.Single(fiscal, x => x.StartsWith("|C100|") && x.Contains($"|{nota.ChaveAcesso}|"));
                Assert.Single(fiscal, x => x.StartsWith("|C100|") && x.Contains($"|{compra.ChaveAcesso}|"));
                // Each block's X990 record must count that block's own lines.
                AssertBloco(fiscal, "0");
                AssertBloco(fiscal, "C");
                // The Simples purchase keeps its CSOSN 102 (as "0102") in the analytic record.
                Assert.Contains(fiscal, x => x.StartsWith("|C190|0102|1102|12,00|70,00|70,00|8,40|"));
                // ICMS of the period: 12% of the note's 85.00 owed, 12% of the purchase's 70.00 credited.
                Assert.Contains("|E110|10,20|0,00|0,00|0,00|8,40|0,00|0,00|0,00|0,00|1,80|0,00|1,80|0,00|0,00|", fiscal);
                // The 9999 record carries the total number of lines, which equals the array length
                // only because Linhas drops empty lines.
                Assert.Equal($"|9999|{fiscal.Length}|", fiscal[^1]);

                // The same period in the Contribuições layout; only the issued note is checked
                // there.
                var contribuicoes = Linhas(_banco.Consultar<ISpedApplicationService, string>(s => s.SpedContribuicoes(Configuracao(true))));
                Assert.StartsWith("|0000|", contribuicoes[0]);
                Assert.Single(contribuicoes, x => x.StartsWith("|C100|") && x.Contains($"|{nota.ChaveAcesso}|"));
                AssertBloco(contribuicoes, "C");
                Assert.Equal($"|9999|{contribuicoes.Length}|", contribuicoes[^1]);
            }
            finally
            {
                LoginCache.Empresa = empresa;
            }
        }

        [Fact]
        public void Nota_emitida_com_frete_nos_itens_leva_o_frete_uma_so_vez_ao_valor_da_operacao_do_C190()
        {
            var empresa = LoginCache.Empresa;
            try
            {
                InserirContador();

                // The month after the period, so the other test's totals stay as they are: 3 × 15.00 and
                // 2 × 20.00 with freight of 6.00 and 4.00 on the lines.
                var mes = Periodo.AddMonths(1);
                // Adds freight of 6.00 and 4.00 to the lines, sets the header freight to 10.00 and
                // raises the total from 85.00 to 95.00.
                var (_, _, _, notificacoes) = FiscalConsultaTests.ImportarNota(_banco, mes.AddDays(9), alterarXml: xml => xml
                    .Replace("<vUnTrib>15.00</vUnTrib>", "<vUnTrib>15.00</vUnTrib><vFrete>6.00</vFrete>").Replace("<vUnTrib>20.00</vUnTrib>", "<vUnTrib>20.00</vUnTrib><vFrete>4.00</vFrete>")
                    .Replace("<vFrete>0.00</vFrete>", "<vFrete>10.00</vFrete>").Replace("<vNF>85.00</vNF>", "<vNF>95.00</vNF>"));
                Assert.Empty(notificacoes);

                var fiscal = Linhas(_banco.Consultar<ISpedApplicationService, string>(s => s.SpedFiscal(new SpedConfiguracaoViewModel(false) { DataInicial = mes, DataFinal = mes.AddMonths(1).AddDays(-1) })));

                // The operation value is 85.00 + 10.00 = 95.00, freight counted once; counting
                // both line and header freight would give 105.00.
                Assert.StartsWith("|C190|000|5102|12,00|95,00|", Assert.Single(fiscal, x => x.StartsWith("|C190|000|5102|")));
            }
            finally
            {
                LoginCache.Empresa = empresa;
            }
        }

        [Fact]
        public void Arredondamento_do_auditor_corta_a_terceira_casa_menor_que_cinco()
        {
            // 1.234 becomes 1.23: the third decimal, 4, is below five and is dropped.
            Assert.Equal(1.23m, 1.234m.ArredondaEAuditor());
        }

        [Fact]
        public void Natureza_com_base_zero_nao_leva_a_proxima_natureza_no_M410()
        {
            // Same CST and account; sorted descending, the zero-base nature 102 comes before 101.
            var apuracao = new SpedPisCofinsApuracao();
            apuracao.ValoresCst.Add(new SpedPisCofinsCst { CstPisCofins = 6, ContaContabil = "3.1.1", PisCofinsNatureza = "102", BaseCalculoBruto = 0 });
            apuracao.ValoresCst.Add(new SpedPisCofinsCst { CstPisCofins = 6, ContaContabil = "3.1.1", PisCofinsNatureza = "101", BaseCalculoBruto = 50 });

            // Nature 101 with base 50.00 appears in both M410 and M810, and the zero-base nature
            // 102 yields no M410 record.
            Assert.Contains("|M410|101|50,00|3.1.1||", apuracao.Registros);
            Assert.Contains("|M810|101|50,00|3.1.1||", apuracao.Registros);
            Assert.DoesNotContain(apuracao.Registros, x => x.StartsWith("|M410|102|"));
        }

        [Fact]
        public void Sped_sem_contador_da_empresa_notifica_e_nao_gera_arquivo()
        {
            var empresa = LoginCache.Empresa;
            try
            {
                // A fresh instance of company 1 has its accountant link cleared; the change is
                // made on the loaded instance and no save is called here.
                LoginCache.Empresa = _banco.Consultar<IEmpresaRepository, Empresa>(r => r.RecuperarPorId(1));
                LoginCache.Empresa.ContadorEmpresa = null;

                // Starts non-empty so the check below proves SpedFiscal itself returned an empty
                // string.
                var arquivo = "-";
                var notificacoes = _banco.Executar<ISpedApplicationService>(s => arquivo = s.SpedFiscal(Configuracao(false)));

                Assert.Equal("", arquivo);
                // The missing accountant is reported as an error notification instead of a file.
                Assert.Contains("Erro: Não foi indicado o contador responsável da empresa!", notificacoes.Mensagens());
            }
            finally
            {
                LoginCache.Empresa = empresa;
            }
        }
    }
}
