/*
 * Contract for ProdutoFamiliaViewModel records, with insert, update, delete and lookup by Guid,
 * and a name search that returns a List.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoFamiliaApplicationService
    {
        void Inserir(ProdutoFamiliaViewModel familia);
        void Atualizar(ProdutoFamiliaViewModel familia);
        void Eliminar(Guid id);
        ProdutoFamiliaViewModel RecuperarPorId(Guid id);
        List<ProdutoFamiliaViewModel> ProcurarPorNome(string nome);
    }
}
