/*
 * Stores fiscal XML backups through the service and checks the two places each one goes. One is a
 * file under the company's backup folder, sorted by month and kind. The other is a table row, read
 * back by access key or listed by period and kind. The backup folder is switched to a temp
 * directory and restored in finally. Stored content is compressed, so reads go through
 * Util.UnzipString.
 */
using DRAMEREL.ApplicationService.Interfaces.BackupArquivos;
using DRAMEREL.ApplicationService.ViewModels.BackupArquivos;
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.Core.String;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Fiscal XML backup, in the table and under the company's backup folder.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class BackupArquivoXmlTests
    {
        /// <summary>
        /// A fixed date makes the month folder "03-2024" and the one-day listing period
        /// predictable.
        /// </summary>
        private static readonly DateTime Data = new DateTime(2024, 3, 15, 10, 0, 0);
        private readonly BancoFixture _banco;

        public BackupArquivoXmlTests(BancoFixture banco)
        {
            _banco = banco;
        }

        /// <summary>
        /// The key is 20 fixed digits, then the 2-digit model, then "001", then a random 19-digit
        /// number: 20 + 2 + 3 + 19 = 44 digits. The random part keeps keys distinct across runs.
        /// </summary>
        private static BackupArquivoXmlViewModel NovoXml(string modelo, string conteudo, EEmissaoXml emissao = EEmissaoXml.Propria) => new BackupArquivoXmlViewModel
        {
            ChaveAcesso = "51240311222333000181" + modelo + "001" + Random.Shared.NextInt64(1000000000000000000, long.MaxValue),
            DataArquivo = Data, EmpresaId = 1, EmissaoXml = emissao, ConteudoXml = conteudo
        };

        /// <summary>
        /// Lists company 1 for the single day of Data, with one flag each for own NFe, own NFCe and
        /// purchases.
        /// </summary>
        private List<BackupArquivoXmlViewModel> Listar(bool nfe, bool nfce, bool compra) =>
            _banco.Consultar<IBackupArquivoXmlApplicationService, List<BackupArquivoXmlViewModel>>(s => s.BackupArquivosXml(
                new RecuperarBackupArquivoXmlViewModel { EmpresaId = 1, DataInicial = Data.Date, DataFinal = Data.Date, NFe = nfe, NFCe = nfce, Compra = compra }));

        [Fact]
        public void Xml_guardado_vai_para_a_pasta_do_mes_e_volta_pela_chave_e_pelo_periodo()
        {
            var nfe = NovoXml("55", "<NFe>1</NFe>");
            var nfce = NovoXml("65", "<NFe>2</NFe>");
            // Terceiros emission is what routes a document to the Compra folder and list.
            var compra = NovoXml("55", "<NFe>3</NFe>", EEmissaoXml.Terceiros);
            var pasta = Directory.CreateTempSubdirectory().FullName;
            // Trocar returns the previous setting, which finally puts back even if an assert
            // fails.
            var anterior = ConfiguracaoEmpresa.Trocar(_banco, "PastaBackupXml", pasta);
            try
            {
                foreach (var xml in new[] { nfe, nfce, compra })
                    Assert.Empty(_banco.Executar<IBackupArquivoXmlApplicationService>(s => s.Inserir(xml)));

                // The file path is folder/MM-yyyy/kind/key.xml: model 55 own goes to NFe, model 65
                // own goes to NFCe, and third-party goes to Compra.
                Assert.Equal("<NFe>1</NFe>", File.ReadAllText(Path.Combine(pasta, "03-2024", "NFe", nfe.ChaveAcesso + ".xml")));
                Assert.Equal("<NFe>2</NFe>", File.ReadAllText(Path.Combine(pasta, "03-2024", "NFCe", nfce.ChaveAcesso + ".xml")));
                Assert.Equal("<NFe>3</NFe>", File.ReadAllText(Path.Combine(pasta, "03-2024", "Compra", compra.ChaveAcesso + ".xml")));
            }
            finally
            {
                ConfiguracaoEmpresa.Trocar(_banco, "PastaBackupXml", anterior);
                Directory.Delete(pasta, true);
            }

            var lido = _banco.Consultar<IBackupArquivoXmlApplicationService, BackupArquivoXmlViewModel>(s => s.RecuperarPorChaveAcesso(nfe.ChaveAcesso));
            // EmpresaId is compared as a byte, and the content only after decompressing.
            Assert.Equal((Data, (byte)1, "<NFe>1</NFe>"), (lido.DataArquivo, lido.EmpresaId, Util.UnzipString(lido.ConteudoXml)));

            var proprias = Listar(nfe: true, nfce: true, compra: false).Select(x => x.ChaveAcesso).ToList();
            Assert.Contains(nfe.ChaveAcesso, proprias);
            Assert.Contains(nfce.ChaveAcesso, proprias);
            Assert.DoesNotContain(compra.ChaveAcesso, proprias);
            // Intersecting with this test's three keys ignores purchase rows of the same day left
            // by other runs.
            Assert.Equal(new[] { compra.ChaveAcesso }, Listar(nfe: false, nfce: false, compra: true).Select(x => x.ChaveAcesso).Intersect(new[] { nfe.ChaveAcesso, nfce.ChaveAcesso, compra.ChaveAcesso }));

            // Storing a key again replaces its content.
            nfce.ConteudoXml = "<NFe>2a</NFe>";
            Assert.Empty(_banco.Executar<IBackupArquivoXmlApplicationService>(s => s.Inserir(nfce)));
            Assert.Equal("<NFe>2a</NFe>", Util.UnzipString(_banco.Consultar<IBackupArquivoXmlApplicationService, BackupArquivoXmlViewModel>(s => s.RecuperarPorChaveAcesso(nfce.ChaveAcesso)).ConteudoXml));

            nfe.ConteudoXml = "<NFe>1a</NFe>";
            // Atualizar replaces the content, just as a second Inserir does.
            Assert.Empty(_banco.Executar<IBackupArquivoXmlApplicationService>(s => s.Atualizar(nfe)));
            Assert.Equal("<NFe>1a</NFe>", Util.UnzipString(_banco.Consultar<IBackupArquivoXmlApplicationService, BackupArquivoXmlViewModel>(s => s.RecuperarPorChaveAcesso(nfe.ChaveAcesso)).ConteudoXml));

            Assert.Empty(_banco.Executar<IBackupArquivoXmlApplicationService>(s => s.Eliminar(nfe.ChaveAcesso)));
            Assert.Null(_banco.Consultar<IBackupArquivoXmlApplicationService, BackupArquivoXmlViewModel>(s => s.RecuperarPorChaveAcesso(nfe.ChaveAcesso)));
            // A second delete of the same key gives the not-found notification.
            Assert.Contains(_banco.Executar<IBackupArquivoXmlApplicationService>(s => s.Eliminar(nfe.ChaveAcesso)), n => n.Value == "Não foi encontrado um documento com essa chave de acesso!");
        }

        [Fact]
        public void Chave_sem_44_digitos_nao_e_gravada()
        {
            var xml = NovoXml("65", "<NFe/>");
            // Dropping the first character leaves 43 digits.
            xml.ChaveAcesso = xml.ChaveAcesso.Substring(1);

            Assert.Contains(_banco.Executar<IBackupArquivoXmlApplicationService>(s => s.Inserir(xml)), n => n.Value == "O tamanho da chave de acesso não tem 44 digitos.");
            Assert.Null(_banco.Consultar<IBackupArquivoXmlApplicationService, BackupArquivoXmlViewModel>(s => s.RecuperarPorChaveAcesso(xml.ChaveAcesso)));
        }
    }
}
