/*
 * Contract for ProdutoInformacaoNutricionalViewModel records, with insert, update, delete and
 * lookup by Guid, and a free-text Procurar that returns a List of view models.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Cadastros
{
    public interface IProdutoInformacaoNutricionalApplicationService
    {
        void Inserir(ProdutoInformacaoNutricionalViewModel nutri);
        void Atualizar(ProdutoInformacaoNutricionalViewModel nutri);
        void Eliminar(Guid id);
        ProdutoInformacaoNutricionalViewModel RecuperarPorId(Guid id);
        List<ProdutoInformacaoNutricionalViewModel> Procurar(string procura);
    }
}
