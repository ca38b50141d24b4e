using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleFiscal.Repositories;

/// <summary>
/// Storage for fiscal documents (NF-e, NFC-e, SAT), their access keys, events and the SEFAZ
/// web-service addresses.
/// </summary>
public interface IFiscalRepository
{
    void Inserir(Fiscal fiscal);
    void Atualizar(Fiscal fiscal);
    Fiscal RecuperarPorId(Guid id);
    Fiscal RecuperarPorChaveAcesso(string chaveAcesso);
    /// <summary>
    /// The coupon (model 59 or 65) issued for a sale, or null.
    /// </summary>
    Fiscal CupomFiscalPorVendaId(Guid id);
    List<Fiscal> RecuperarPorEmpresaEPeriodo(byte empresaId, DateTime dataInicial, DateTime dataFinal);
    List<Fiscal> RecuperarNFCeEmContingenciaPendentePorEmpresaId(byte empresaId);
    bool TemContingencias(byte empresaId);
    bool ExisteNotaFiscalVenda(List<Guid> vendaIds, string modelo);
    List<FiscalProduto> RecuperarProdutosPorFiscalId(Guid fiscalId);
    void UnificarProduto(Guid produtoIdCorreto, Guid produtoIdEliminar);

    void AtualizarChaveAcesso(FiscalChaveAcesso chaveAcesso);
    FiscalChaveAcesso RecuperarChaveAcessoPorChaveAcesso(string chaveAcesso);
    List<FiscalChaveAcesso> RecuperarChaveAcessoPorFiscalId(Guid fiscalId);
    /// <summary>
    /// Access keys of the authorised coupons issued for the given sales.
    /// </summary>
    List<string> RecuperarChaveAcessoPorVendaId(List<Guid> vendaIds);

    void InserirEvento(FiscalEvento fiscalEvento);
    FiscalEvento UltimoEventoPorCodigoEventoFiscalId(string codigoEvento, Guid fiscalId);
    List<FiscalEvento> ObterEventos(byte empresaId, DateTime dataInicial, DateTime dataFinal);

    void InserirFiscalUrl(FiscalUrl fiscalUrl);
    void AtualizarFiscalUrl(FiscalUrl fiscalUrl);
    FiscalUrl RecuperarUrlsWebServiceModelo(string uf, string modelo, EAmbienteEmissao ambiente);

    ICollection<FiscalConsultaCommand> Consultar(FiscalConsultaFiltroCommand filtro);
    List<ProdutoVendidoTributoViewCommand> ObterProdutosVendidosTributo(ProdutosVendidosFiltroViewCommand filtro);
    /// <summary>
    /// Coupons of a customer that no authorised NF-e references yet.
    /// </summary>
    ICollection<FiscalConsultaCommand> SatsNaoReferenciadosNFe(byte empresaId, Guid clienteId);
    ICollection<FiscalConsultaCommand> SatsConveniadosNaoReferenciadosNFe(byte empresaId, Guid clienteId);
}
