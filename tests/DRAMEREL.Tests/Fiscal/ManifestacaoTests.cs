using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Services.MDFe;
using DRAMEREL.ApplicationService.ViewModels.MDFe;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.Manifesto.Enums;
using DRAMEREL.Tests.Banco;
using System.Xml;
using Xunit;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// Recipient manifestation and DF-e distribution against the national environment of the
    /// SEFAZ stand-in, which holds two supplier NF-e addressed to the company and one to another CNPJ.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class ManifestacaoTests
    {
        private const string NotaBebidas = "11261122334455000186550010000015231220606370";
        private const string NotaAlimentos = "35261133445566000186550010000884121801346282";
        private readonly BancoFixture _banco;

        public ManifestacaoTests(BancoFixture banco)
        {
            _banco = banco;
            SefazDeTeste.Preparar(banco);
        }

        private List<string> Executar(Action<IManifestacaoApplicationService> chamada) => _banco.Executar(chamada).Textos().ToList();

        private List<ManifestacaoViewModel> Manifestacoes() => _banco.Consultar<IManifestacaoApplicationService, List<ManifestacaoViewModel>>(s =>
            s.Consultar(new ManifestacaoFiltroViewModel { EmpresaId = LoginCache.Empresa.Id, StatusManifestacao = EManifestoStatusDocumento.Todas, VisualizaFornecedorConfidencial = true }));

        [Fact]
        public void Notas_novas_sao_buscadas_a_ciencia_registrada_e_o_xml_baixado()
        {
            // The run pages until the service has nothing new (137) and ends.
            Assert.Empty(Executar(s => s.ProcessarManifestacoesPendentes()));
            var notas = Manifestacoes();
            Assert.Equal(new[] { (NotaBebidas, "DISTRIBUIDORA DE BEBIDAS MADEIRA LTDA", 225.60M), (NotaAlimentos, "ATACADO PAULISTA DE ALIMENTOS LTDA", 141.00M) },
                notas.OrderBy(x => x.ChaveAcesso).Select(x => (x.ChaveAcesso, x.Emitente, x.TotalNota)));
            Assert.All(notas, x => Assert.Equal(EManifestoStatusDocumento.SemManifesto, x.SituacaoManifesto));

            Assert.Empty(Executar(s => Assert.True(s.CienciaOperacao(NotaBebidas))));
            Assert.Equal(EManifestoStatusDocumento.Ciencia, Manifestacoes().Single(x => x.ChaveAcesso == NotaBebidas).SituacaoManifesto);

            // The other note has only its summary until the company gives ciência, which the download gives.
            XmlDocument xml = null;
            Assert.Empty(Executar(s => xml = s.ObterXmlPorChaveAcesso(NotaAlimentos)));
            Assert.Equal(("nfeProc", "NFe" + NotaAlimentos), (xml.DocumentElement.LocalName, ((XmlElement)xml.GetElementsByTagName("infNFe")[0]).GetAttribute("Id")));
            Assert.NotNull(_banco.Consultar<IBackupArquivoXmlRepository, object>(r => r.RecuperarPorChaveAcesso(NotaAlimentos)));

            // A key the national environment does not have is refused.
            var desconhecida = NotasDeTeste.ChaveAcesso("22334455000186", 999, DateTime.Today);
            Assert.Contains("Erro: Não foi possível registrar a ciência da operação!\r\nLote de Evento Processado\r\nRejeição: NF-e não consta na base de dados da SEFAZ",
                Executar(s => Assert.False(s.CienciaOperacao(desconhecida))));
        }

        [Fact]
        public void Total_do_resumo_sem_casas_decimais_e_lido_pelo_valor()
        {
            // vNF is TDec_1302: the decimals may be left out.
            var resumo = "<resNFe versao=\"1.01\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><chNFe>" + NotaBebidas + "</chNFe><CNPJ>22334455000186</CNPJ><xNome>X</xNome><IE>1</IE>" +
                "<dhEmi>2026-01-05T10:00:00-03:00</dhEmi><tpNF>1</tpNF><vNF>150</vNF><digVal>A</digVal><dhRecbto>2026-01-05T10:01:00-03:00</dhRecbto><nProt>1</nProt><cSitNFe>1</cSitNFe></resNFe>";
            Assert.Equal(150m, new ManifestacaoDocumento("NFe", resumo).TotalNota);
        }
    }
}
