/*
 * Contract for MotoboyViewModel records, with insert, update, delete and lookup by Guid, and a
 * name search that returns a List.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IMotoboyApplicationService
    {
        void Inserir(MotoboyViewModel motoboy);
        void Atualizar(MotoboyViewModel motoboy);
        void Eliminar(Guid id);
        MotoboyViewModel RecuperarPorId(Guid id);
        List<MotoboyViewModel> ProcurarPorNome(string nome);
    }
}
