/*
 * Builds query expressions for Produto by case-insensitive name prefix or exact Id. Neither filter
 * checks an Eliminado flag.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class ProdutoSpecs
    {
        public static Expression<Func<Produto, bool>> RecuperarNome(string nome)
        {
            return x => x.NomeProduto.ToUpper().StartsWith(nome.ToUpper());
        }

        public static Expression<Func<Produto, bool>> RecuperarPorId(Guid id)
        {
            return x => x.Id.Equals(id);
        }
    }
}
