/*
 * Declares FiscalNatureza maintenance keyed by Guid, with searches that return
 * FiscalNaturezaProcuraViewModel rows and ObterTodas returning full view models.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleFiscal
{
    public interface IFiscalNaturezaApplicationService
    {
        FiscalNaturezaViewModel RecuperarPorID(Guid id);

        void Inserir(FiscalNaturezaViewModel grupo);

        void Atualizar(FiscalNaturezaViewModel grupo);

        void Remover(Guid id);

        IEnumerable<FiscalNaturezaProcuraViewModel> ProcurarPorTexto(string texto);
        /// <summary>
        /// Filters by the EFiscalTipoOperacao enum and returns the procura row type.
        /// </summary>
        List<FiscalNaturezaProcuraViewModel> RetornarNaturezasPorOperacao(EFiscalTipoOperacao operacao);
        List<FiscalNaturezaViewModel> ObterTodas();

        /// <summary>
        /// Takes no argument, so the natureza it returns cannot depend on a caller's input.
        /// </summary>
        FiscalNaturezaViewModel NaturezaVenda();
    }
}
