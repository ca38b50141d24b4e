/*
 * Builds query expressions for ProdutoGrupo by name prefix or by Id. Both exclude groups marked
 * Eliminado, so an eliminated group is not found even by its Id.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class ProdutoGrupoSpecs
    {
        public static Expression<Func<ProdutoGrupo, bool>> RecuperarPorNome(string nome)
        {
            return x => !x.Eliminado && x.NomeGrupo.ToUpper().StartsWith(nome.ToUpper());
        }

        public static Expression<Func<ProdutoGrupo, bool>> RecuperarPorID(Guid id)
        {
            return x => !x.Eliminado && x.Id.Equals(id);
        }
    }
}
