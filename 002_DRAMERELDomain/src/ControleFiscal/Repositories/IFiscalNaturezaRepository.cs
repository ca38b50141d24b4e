using DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleFiscal.Repositories;

/// <summary>
/// Storage for the natures of operation (CFOP groups) used on fiscal documents.
/// </summary>
public interface IFiscalNaturezaRepository
{
    void Inserir(FiscalNatureza natureza);
    void Atualizar(FiscalNatureza natureza);
    void Eliminar(FiscalNatureza natureza);
    FiscalNatureza RecuperarPorId(Guid id);
    IEnumerable<FiscalNatureza> RecuperarPorIds(IEnumerable<Guid> fiscalNaturezaIds);
    IEnumerable<FiscalNatureza> RecuperarTodos();
    /// <summary>
    /// Prefix search on the nature's name.
    /// </summary>
    IEnumerable<FiscalNaturezaProcuraCommand> ProcurarPorTexto(string nome);
    IEnumerable<FiscalNaturezaProcuraCommand> ProcurarPorOperacao(EFiscalTipoOperacao operacao);
}
