/*
 * Refreshes the IBPT tax table through the fiscal service in the shared database fixture and
 * checks three views of the result: the header returned for state RO, the version the service
 * reads back as current, and the per-NCM rates held by the repository.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;

namespace DRAMEREL.Tests.Servicos
{
    /// <summary>
    /// The IBPT table of the company's state (RO) downloaded from the stand-in
    /// (stubs/Servicos/Ibpt.cs) and stored.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class IbptTests
    {
        private readonly BancoFixture _banco;

        public IbptTests(BancoFixture banco)
        {
            _banco = banco;
        }

        [Fact]
        public void Tabela_do_estado_da_empresa_baixada_e_gravada_com_as_taxas_por_ncm()
        {
            IBPTaxViewModel baixada = null;
            Assert.Empty(_banco.Executar<IFiscalApplicationService>(s => baixada = s.AtualizarIBPTax()).Mensagens());

            Assert.Equal(("RO", "IBPT", "26.1.A", new DateTime(2026, 12, 31)), (baixada.UF, baixada.Fonte, baixada.Versao, baixada.DataValidade));
            // Matching keys shows that the downloaded version was stored and is the one now read
            // as current, not just returned by the update.
            Assert.Equal(baixada.Chave, _banco.Consultar<IFiscalApplicationService, IBPTaxViewModel>(s => s.ObterVersaoIBPTax()).Chave);
            var taxa = _banco.Consultar<IIbpTaxRepository, IBPTaxNcm>(r => r.RecuperarImpostosNCM("RO", "22021000"));
            Assert.Equal((13.45m, 16.20m, 17.50m, 0m), (taxa.AliquotaFederalNacional, taxa.AliquotaFederalImportado, taxa.AliquotaEstadual, taxa.AliquotaMunicipal));
        }
    }
}
