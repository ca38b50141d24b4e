using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    /// <summary>
    /// Contract for ProdutoModeloViewModel records, with Guid-based delete and lookup, and a search
    /// that takes a nomeCategoria string.
    /// </summary>
    public interface IProdutoModeloApplicationService
    {
        void Inserir(ProdutoModeloViewModel categoria);
        void Atualizar(ProdutoModeloViewModel categoria);
        void Eliminar(Guid id);
        ProdutoModeloViewModel RecuperarPorId(Guid id);
        List<ProdutoModeloViewModel> ProcurarPorNomeCategoria(string nomeCategoria);
    }
}
