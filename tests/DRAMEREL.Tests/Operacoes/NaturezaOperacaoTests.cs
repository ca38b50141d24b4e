/*
 * Tests fiscal operation types through their service: insert, search by text, filtering by
 * operation type, update, removal, the check on required CFOP fields, and the sale type along with
 * the list cached in LoginCache. The Natureza helper fills every property whose name starts with
 * Cfop by reflection, so the tests keep working when such properties are added. The last test
 * changes the static LoginCache.NaturezasOperacao and restores it in a finally block, so other
 * tests see the original value.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Operacoes
{
    /// <summary>
    /// Fiscal operation types (naturezas de operação).
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class NaturezaOperacaoTests
    {
        private readonly BancoFixture _fixture;

        public NaturezaOperacaoTests(BancoFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// A type with every CFOP the screen asks for: "5102" within the state, "6102" outside.
        /// </summary>
        private static FiscalNaturezaViewModel Natureza(string prefixo, EFiscalTipoOperacao operacao)
        {
            // The id is set here, before insertion, so the tests can read the record back by it.
            // The unique name keeps text searches from matching leftovers of other runs.
            var natureza = new FiscalNaturezaViewModel { Id = Guid.NewGuid(), Natureza = Documentos.NomeUnico(prefixo), Operacao = operacao, Finalidade = EFiscalFinalidade.Normal, CalculaIcms = true, ObservacaoPadrao = "OBSERVACAO PADRAO" };
            // A name containing an upper-case "DE", such as CfopTribPFDE, gets "5102". Any other
            // Cfop name gets "6102". The match is case-sensitive.
            foreach (var cfop in typeof(FiscalNaturezaViewModel).GetProperties().Where(x => x.Name.StartsWith("Cfop")))
                cfop.SetValue(natureza, cfop.Name.Contains("DE") ? "5102" : "6102");
            return natureza;
        }

        [Fact]
        public void Naturezas_gravadas_voltam_por_texto_operacao_e_id_e_a_alteracao_e_a_remocao_valem()
        {
            // Both types get names built from this one unique prefix, so a text search for it
            // should return exactly these two.
            var prefixo = Documentos.NomeUnico("REMESSA");
            var saida = Natureza(prefixo, EFiscalTipoOperacao.Saida);
            var entrada = Natureza(prefixo, EFiscalTipoOperacao.Entrada);
            _fixture.Executar<IFiscalNaturezaApplicationService>(s => s.Inserir(saida)).SemNotificacoes();
            _fixture.Executar<IFiscalNaturezaApplicationService>(s => s.Inserir(entrada)).SemNotificacoes();

            var achadas = _fixture.Consultar<IFiscalNaturezaApplicationService, List<FiscalNaturezaProcuraViewModel>>(s => s.ProcurarPorTexto(prefixo).ToList());
            // The ids are compared after sorting, so the order of the search results is not part
            // of the check.
            Assert.Equal(new[] { entrada.Id, saida.Id }.OrderBy(x => x), achadas.Select(x => x.Id).OrderBy(x => x));
            var saidas = _fixture.Consultar<IFiscalNaturezaApplicationService, List<FiscalNaturezaProcuraViewModel>>(s => s.RetornarNaturezasPorOperacao(EFiscalTipoOperacao.Saida));
            Assert.Contains(saidas, x => x.Id == saida.Id);
            Assert.DoesNotContain(saidas, x => x.Id == entrada.Id);

            // Only one CFOP changes. The read-back must show the new value while the note and the
            // ICMS flag keep their stored values.
            saida.CfopTribPFDE = "5949";
            _fixture.Executar<IFiscalNaturezaApplicationService>(s => s.Atualizar(saida)).SemNotificacoes();
            var lida = _fixture.Consultar<IFiscalNaturezaApplicationService, FiscalNaturezaViewModel>(s => s.RecuperarPorID(saida.Id));
            Assert.Equal(("5949", "OBSERVACAO PADRAO", true), (lida.CfopTribPFDE, lida.ObservacaoPadrao, lida.CalculaIcms));

            _fixture.Executar<IFiscalNaturezaApplicationService>(s => s.Remover(entrada.Id)).SemNotificacoes();
            // After removal, RecuperarPorID returns null.
            Assert.Null(_fixture.Consultar<IFiscalNaturezaApplicationService, FiscalNaturezaViewModel>(s => s.RecuperarPorID(entrada.Id)));
        }

        [Fact]
        public void Natureza_sem_os_cfops_obrigatorios_nao_e_gravada()
        {
            var natureza = Natureza("SEM CFOP", EFiscalTipoOperacao.Saida);
            // Clearing a single required CFOP is enough to block the insert. The notification
            // names the missing property, and nothing is stored.
            natureza.CfopEcfDE = null;

            var notificacoes = _fixture.Executar<IFiscalNaturezaApplicationService>(s => s.Inserir(natureza));

            Assert.Contains(notificacoes, n => n.Value.StartsWith("Não foi possível gravar os dados") && n.Value.Contains("CfopEcfDE"));
            Assert.Null(_fixture.Consultar<IFiscalNaturezaApplicationService, FiscalNaturezaViewModel>(s => s.RecuperarPorID(natureza.Id)));
        }

        [Fact]
        public void Natureza_de_venda_e_a_lista_da_sessao_guardada_no_login()
        {
            // NaturezaVenda must return the type named "VENDA DE MERCADORIA".
            Assert.Equal("VENDA DE MERCADORIA", _fixture.Consultar<IFiscalNaturezaApplicationService, FiscalNaturezaViewModel>(s => s.NaturezaVenda()).Natureza);

            var guardadas = LoginCache.NaturezasOperacao;
            try
            {
                // With the cache set to null, ObterTodas is expected to load the full list and
                // store it in LoginCache.
                LoginCache.NaturezasOperacao = null;
                var todas = _fixture.Consultar<IFiscalNaturezaApplicationService, List<FiscalNaturezaViewModel>>(s => s.ObterTodas());
                // The loaded list includes the sale type whose id comes from
                // FiscalNatureza.Factory.VendaId().
                Assert.Contains(todas, x => x.Id == FiscalNatureza.Factory.VendaId());
                Assert.Equal(todas.Count, LoginCache.NaturezasOperacao.Count());

                // Later types are not seen until the session's list is reset.
                _fixture.Executar<IFiscalNaturezaApplicationService>(s => s.Inserir(Natureza("NOVA", EFiscalTipoOperacao.Saida))).SemNotificacoes();
                // The count stays the same after an insert, which shows that the cached list is
                // served.
                Assert.Equal(todas.Count, _fixture.Consultar<IFiscalNaturezaApplicationService, List<FiscalNaturezaViewModel>>(s => s.ObterTodas()).Count);
            }
            finally
            {
                // Restores the session list saved before the test.
                LoginCache.NaturezasOperacao = guardadas;
            }
        }
    }
}
