/*
 * Contract for ProdutoInformacaoExtraViewModel records, with insert, update, delete and lookup by
 * Guid, and a free-text Procurar that returns a List.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoInformacaoExtraApplicationService
    {
        void Inserir(ProdutoInformacaoExtraViewModel infoExtra);
        void Atualizar(ProdutoInformacaoExtraViewModel infoExtra);
        void Eliminar(Guid id);
        ProdutoInformacaoExtraViewModel RecuperarPorId(Guid id);
        List<ProdutoInformacaoExtraViewModel> Procurar(string procura);
    }
}
