/*
 * Builds query expressions for Unidade by case-insensitive description prefix or by Id. Both
 * exclude records marked Eliminado.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class UnidadeSpecs
    {
        public static Expression<Func<Unidade, bool>> RecuperarNome(string nome)
        {
            return x => !x.Eliminado && x.Descricao.ToUpper().StartsWith(nome.ToUpper());
        }

        public static Expression<Func<Unidade, bool>> RecuperarPorId(string id)
        {
            return x => !x.Eliminado && x.Id.Equals(id);
        }
    }
}
