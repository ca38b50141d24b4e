/*
 * Builds NF-e and NFC-e XML documents for the logged-in company and puts them through the two-step
 * import. LeituraXmlImportarNotas reads the XML into DanfeViewModel notes, and ImportarNotas
 * stores them. The tests then query what was stored: the fiscal query with its lines and DANFE,
 * the products sold per tax, and the coupons of a customer and its agreement partners not yet
 * referenced. ImportarNota makes a fresh customer and two fresh products for each call. That way
 * totals and matches read back come from that call alone. A note whose nature of operation is not
 * recognised is read but not stored.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using DRAMEREL.Tests.Operacoes;
using Npgsql;
using Xunit;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// Fiscal queries and the import of issued XMLs: no SEFAZ is called.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class FiscalConsultaTests
    {
        private readonly BancoFixture _banco;

        public FiscalConsultaTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// An NF-e the company issued to a customer of the test's own, for two products of the
        /// test's own (3 × 15.00 and 2 × 20.00), its XML text changed by alterarXml when given,
        /// read and imported: the note read and the notifications of the import.
        /// </summary>
        public static (DanfeViewModel, Guid, Guid, List<string>) ImportarNota(BancoFixture banco, DateTime data, string natureza = "VENDA DE MERCADORIA", Func<string, string> alterarXml = null)
        {
            // The XML carries only the EANs of its items, so these fresh EANs tie the note's two
            // lines to the two new products.
            var grupo = ProdutosDeTeste.NovoGrupo(banco);
            var unidade = ProdutosDeTeste.NovaUnidade(banco);
            var (ean1, ean2) = (CompraTests.NovoEan(), CompraTests.NovoEan());
            var produto1 = ProdutosDeTeste.NovoProduto(banco, grupo, unidade, ean1);
            var produto2 = ProdutosDeTeste.NovoProduto(banco, grupo, unidade, ean2);
            // The note's lines are in the unit "UN" (the note's unit column is 4 long), unless an earlier test made it.
            banco.Executar<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = "UN", Descricao = "UNIDADE", FracaoUnitaria = 1 }));
            // The recipient's CNPJ comes from NotasDeTeste and is put into the note.
            var cliente = new PessoaViewModel { Nome = Documentos.NomeUnico("CLIENTE"), CpfCnpj = NotasDeTeste.NovoCnpj() };
            Assert.Empty(banco.Executar<IPessoaApplicationService>(s => s.Inserir(cliente)).Mensagens());

            // The issuer is the logged-in company's own CNPJ, which makes the note one the company
            // issued.
            var cnpj = LoginCache.Empresa.Pessoa.CpfCnpj.Documento;
            // Random.Next(1000, 999999) gives a note number from 1000 to 999998, so in practice
            // each call gets its own access key.
            var xml = NotasDeTeste.NFe(NotasDeTeste.ChaveAcesso(cnpj, new Random().Next(1000, 999999), data), cnpj, "EMPRESA TESTE LTDA", cliente.CpfCnpj, data, natureza,
                new NotasDeTeste.Item("1", ean1, "PRODUTO UM", 3, 15), new NotasDeTeste.Item("2", ean2, "PRODUTO DOIS", 2, 20));
            // alterarXml receives the whole document as text, and its result is loaded back into
            // the same XmlDocument before reading.
            if (alterarXml != null)
                xml.LoadXml(alterarXml(xml.OuterXml));

            List<DanfeViewModel> notas = null;
            // Executar returns only notifications, so the notes read are captured through the
            // lambda. Reading must leave no notifications.
            Assert.Empty(banco.Executar<IFiscalApplicationService>(s => notas = s.LeituraXmlImportarNotas(new List<System.Xml.XmlDocument> { xml })).Mensagens());
            // Single asserts that the XML yielded one note. The import's notifications are
            // returned instead of asserted, so a test can expect a refusal.
            return (notas.Single(), produto1, produto2, banco.Executar<IFiscalApplicationService>(s => s.ImportarNotas(notas)).Mensagens().ToList());
        }

        [Fact]
        public void Nota_emitida_importada_aparece_na_consulta_com_suas_linhas_seu_danfe_e_nos_produtos_vendidos_por_tributo()
        {
            var data = DateTime.Today.AddDays(-1);
            var (nota, produto1, produto2, notificacoes) = ImportarNota(_banco, data);

            Assert.Empty(notificacoes);
            // The nature "VENDA DE MERCADORIA" resolves to the sale nature.
            Assert.Equal(FiscalNatureza.Factory.VendaId(), nota.FiscalNaturezaId);
            var filtro = new FiscalConsultaFiltroViewModel { DataInicial = data, DataFinal = data, ProdutoId = produto1 };
            var consultada = Assert.Single(_banco.Consultar<IFiscalApplicationService, List<FiscalConsultaViewModel>>(s => s.Consultar(filtro)));
            // The note's total is 3 × 15 + 2 × 20 = 45 + 40 = 85.
            Assert.Equal(("NFE", nota.ChaveAcesso, nota.NumeroNota, 85M), (consultada.Tipo, consultada.ChaveAcesso, consultada.NumeroNota, consultada.TotalNota));

            var linhas = _banco.Consultar<IFiscalApplicationService, List<ProdutoVisualizaViewModel>>(s => s.RecuperarProdutosDaNotaPorId(consultada.FiscalId));
            // Ordering by Quantidade == 2 puts false before true. The quantity-3 line of produto1
            // therefore comes first and matches the expected order.
            Assert.Equal(new[] { (produto1, 3M, 45M), (produto2, 2M, 40M) }, linhas.OrderBy(x => x.Quantidade == 2).Select(x => (x.ProdutoId, x.Quantidade, x.TotalBruto)));

            // The DANFE of a stored note is rebuilt from the database and its XML backup.
            var danfe = _banco.Consultar<IFiscalApplicationService, DanfeViewModel>(s => s.RecuperarDanfePorChaveAcesso(nota.ChaveAcesso));
            Assert.Equal((nota.NumeroNota, nota.Protocolo, 2, nota.Xml), (danfe.NumeroNota, danfe.Protocolo, danfe.Produtos.Count, danfe.Xml));

            // EmpresaId 1 is the company the test database logs in as.
            var vendidos = _banco.Consultar<IFiscalApplicationService, List<ProdutoVendidoTributoViewModel>>(s => s.ProdutosVendidosPorTributo(new ProdutosVendidosFiltroViewModel { EmpresaId = 1, DataInicial = data, DataFinal = data }));
            Assert.Equal(45M, vendidos.Single(x => x.ProdutoId == produto1).Total);
            Assert.Equal(40M, vendidos.Single(x => x.ProdutoId == produto2).Total);
        }

        [Fact]
        public void Cupons_nao_referenciados_do_cliente_e_de_seus_conveniados_aparecem_uma_vez()
        {
            var (funcionario, cliente, conveniado, produto) = (Dados.NovoFuncionario(_banco), Dados.NovoCliente(_banco), Dados.NovoCliente(_banco), Dados.NovoProduto(_banco));
            // No service writes the agreement link: the row is written as the register of agreements would.
            using (var conexao = new NpgsqlConnection(_banco.ConnectionString))
            {
                conexao.Open();
                using var comando = new NpgsqlCommand("INSERT INTO \"ClienteConveniado\" (\"ClienteId\", \"ConveniadoClienteId\") VALUES (@cliente, @conveniado)", conexao);
                comando.Parameters.AddWithValue("cliente", cliente);
                comando.Parameters.AddWithValue("conveniado", conveniado);
                comando.ExecuteNonQuery();
            }
            // Its notifications are ignored because the unit may already exist from an earlier
            // test.
            _banco.Executar<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = "UN", Descricao = "UNIDADE", FracaoUnitaria = 1 }));
            var cnpj = LoginCache.Empresa.Pessoa.CpfCnpj.Documento;
            // A sale of the customer and its NFC-e, imported as issued for that sale.
            string Cupom(Guid clienteId)
            {
                var venda = Dados.Vender(_banco, funcionario, clienteId, null, Dados.Item(produto.Id, 1));
                // The customer's stored document becomes the coupon's recipient.
                var cpf = _banco.Consultar<IPessoaApplicationService, PessoaViewModel>(s => s.RecuperarPorId(clienteId)).CpfCnpj;
                // The extra "65" builds the access key for model 65, the NFC-e model.
                var xml = NotasDeTeste.NFe(NotasDeTeste.ChaveAcesso(cnpj, new Random().Next(1000, 999999), DateTime.Today, "65"), cnpj, "EMPRESA TESTE LTDA", cpf, DateTime.Today, "VENDA DE MERCADORIA",
                    new NotasDeTeste.Item("1", "SEM GTIN", produto.NomeProduto, 1, 15));
                List<DanfeViewModel> notas = null;
                Assert.Empty(_banco.Executar<IFiscalApplicationService>(s => notas = s.LeituraXmlImportarNotas(new List<System.Xml.XmlDocument> { xml })).Mensagens());
                // Adding the sale's id before importing ties the coupon to that sale.
                notas[0].VendasId.Add(venda.Id);
                Assert.Empty(_banco.Executar<IFiscalApplicationService>(s => s.ImportarNotas(notas)).Mensagens());
                return notas[0].ChaveAcesso;
            }
            // One coupon for the customer and one for its agreement partner.
            var chaves = new[] { Cupom(cliente), Cupom(conveniado) };

            // Queried by the customer alone, it must return the partner's coupon as well.
            var cupons = _banco.Consultar<IFiscalApplicationService, List<FiscalConsultaViewModel>>(s => s.SatsNaoReferenciadosNFe(cliente));

            // Both sides are sorted, so order is ignored. A coupon returned twice would make the
            // lengths differ and fail the assert.
            Assert.Equal(chaves.Order(), cupons.Select(x => x.ChaveAcesso).Order());
        }

        [Fact]
        public void Nota_de_natureza_desconhecida_nao_e_importada()
        {
            // Three days back keeps this note off the day that the first test queries.
            var data = DateTime.Today.AddDays(-3);
            var (nota, _, _, notificacoes) = ImportarNota(_banco, data, "REMESSA PARA CONSERTO");

            // An unknown nature leaves FiscalNaturezaId as Guid.Empty after reading.
            Assert.Equal(Guid.Empty, nota.FiscalNaturezaId);
            Assert.Contains("FiscalNaturezaId: Informe uma natureza de operação válida", notificacoes);
            // Looking the note up by its access key finds nothing, so nothing was stored.
            Assert.Null(_banco.Consultar<IFiscalRepository, object>(r => r.RecuperarPorChaveAcesso(nota.ChaveAcesso)));
        }
    }
}
