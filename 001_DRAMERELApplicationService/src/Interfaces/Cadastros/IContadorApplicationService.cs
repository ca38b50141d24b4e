/*
 * Contract for Contador records: writes use ContadorViewModel, delete and single lookup go by
 * Guid, and searches return ContadorBuscarViewModel lists instead of domain commands.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IContadorApplicationService
    {
        void Inserir(ContadorViewModel contador);
        void Atualizar(ContadorViewModel contador);
        void Eliminar(Guid id);
        ContadorViewModel RecuperarPorId(Guid id);
        List<ContadorBuscarViewModel> ProcurarPorTexto(string texto);
        ContadorBuscarViewModel ProcurarPorId(Guid guid);
    }
}
