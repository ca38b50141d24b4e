/*
 * Declares the Fiscal contract around FiscalViewModel and DanfeViewModel. NovaNotaVenda,
 * NovaNotaOrcamento and ClonarPorFiscalId return a FiscalViewModel, the type Inserir takes, and
 * Inserir returns a DanfeViewModel. Emitir, Eliminar and the product and correction-letter lookups
 * work from the fiscal Guid, while RecuperarDanfePorChaveAcesso works from an access-key string.
 * LeituraXmlImportarNotas returns DanfeViewModels from XmlDocuments, which is the list type
 * ImportarNotas takes.
 */
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DRAMEREL.ApplicationService.Interfaces.ControleFiscal
{
    public interface IFiscalApplicationService
    {
        DanfeViewModel Inserir(FiscalViewModel fiscal);
        void Cancelar(FiscalCancelamentoViewModel cancelamento);
        DanfeViewModel Emitir(Guid fiscalId);
        void Eliminar(Guid fiscalId);
        void EnviarContingencias();
        void Inutilizar(FiscalInutilizacaoViewModel inutilizacao);

        /// <summary>
        /// Takes a list of sale Guids and returns a single FiscalViewModel; modelo is a plain
        /// string, and cpf is passed separately from pessoaId.
        /// </summary>
        FiscalViewModel NovaNotaVenda(List<Guid> vendaIds, string modelo, Guid pessoaId, string cpf);
        FiscalViewModel NovaNotaOrcamento(Guid orcamentoId, string modelo);

        /// <summary>
        /// The only parameter in this interface typed as a domain command rather than a view model.
        /// </summary>
        void RegistrarAutorizacao(DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands.FiscalChaveAcessoCommand fiscalChaveAcessoCommand);

        /// <summary>
        /// This method and AtualizarIBPTax both return IBPTaxViewModel.
        /// </summary>
        IBPTaxViewModel ObterVersaoIBPTax();
        IBPTaxViewModel AtualizarIBPTax();
        FiscalConsultaCadastroRetornoViewModel ConsultaCadastro(FiscalConsultaCadastroViewModel consulta);

        List<FiscalConsultaViewModel> Consultar(FiscalConsultaFiltroViewModel filtro);
        void AtualizarUrls();

        List<DRAMEREL.ApplicationService.ViewModels.Relatorios.ProdutoVendidoTributoViewModel> ProdutosVendidosPorTributo(DRAMEREL.ApplicationService.ViewModels.Relatorios.ProdutosVendidosFiltroViewModel filtro);

        List<DanfeViewModel> LeituraXmlImportarNotas(List<XmlDocument> notas);
        void ImportarNotas(List<DanfeViewModel> notas);
        List<FiscalConsultaViewModel> SatsNaoReferenciadosNFe(Guid clienteId);
        FiscalCartaCorrecaoViewModel UltimaCartaCorrecaoPorFiscalId(Guid fiscalId);
        /// <summary>
        /// Returns a FiscalCartaCorrecaoViewModel, the same type UltimaCartaCorrecaoPorFiscalId
        /// returns.
        /// </summary>
        FiscalCartaCorrecaoViewModel RegistrarCartaCorrecao(FiscalCartaCorrecaoViewModel cartaCorrecao);
        DanfeViewModel RecuperarDanfePorChaveAcesso(string chaveAcesso);
        void ArquivarNotasVenda(List<Guid> vendasId);

        List<ProdutoVisualizaViewModel> RecuperarProdutosDaNotaPorId(Guid fiscalId);
        FiscalViewModel ClonarPorFiscalId(Guid fiscalId);
        /// <summary>
        /// Takes a company id; EnviarContingencias takes none and resends those of the login's company.
        /// </summary>
        void EnviarContinencias(byte empresaId);
        /// <summary>
        /// Needs a UF string, the domain EOrigemMercadoria enum and an NCM string.
        /// </summary>
        IBPTaxNcmViewModel RecuperarIbptax(string uf, DRAMEREL.Domain.Cadastros.Enums.EOrigemMercadoria origem, string ncm);
    }
}
