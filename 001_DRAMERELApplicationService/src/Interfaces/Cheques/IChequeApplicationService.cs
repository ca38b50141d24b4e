/*
 * Declares cheque queries that both take a ChequeFiltroViewModel and return
 * ChequeConsultaViewModel rows, plus Devolver, which takes a list of those same rows back.
 */
using DRAMEREL.ApplicationService.ViewModels.Cheques;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cheques
{
    public interface IChequeApplicationService
    {
        List<ChequeConsultaViewModel> Consultar(ChequeFiltroViewModel filtro);
        ChequeInformeViewModel ObterInformePorFinanceiroValorChequeId(Guid financeiroValorChequeId);
        List<ChequeConsultaViewModel> Procurar(ChequeFiltroViewModel filtro);
        void Devolver(List<ChequeConsultaViewModel> cheques);
    }
}
