/*
 * Contract for ProdutoNcmViewModel records, keyed by the ncm string itself instead of a Guid for
 * delete, lookup and search.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoNcmApplicationService
    {
        void Inserir(ProdutoNcmViewModel ncmViewModel);
        void Atualizar(ProdutoNcmViewModel ncmViewModel);
        void Eliminar(string ncm);
        ProdutoNcmViewModel RecuperarPorId(string ncm);
        List<ProdutoNcmViewModel> ProcurarPorTexto(string ncm);
    }
}
