/*
 * Builds filter expressions for Cidade by state, by case-insensitive name prefix or by Id, for
 * queries that take expression trees.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class CidadeSpecs
    {
        public static Expression<Func<Cidade, bool>> RecuperarPorEstado(string uf)
        {
            // The UF is compared with Equals as given, without the upper-casing used for names.
            return x => x.UF.Equals(uf);
        }

        public static Expression<Func<Cidade, bool>> RecuperarPorNome(string nome)
        {
            return x => x.NomeCidade.ToUpper().StartsWith(nome.ToUpper());
        }

        public static Expression<Func<Cidade, bool>> RecuperarPorID(Guid id)
        {
            return x => x.Id.Equals(id);
        }
    }
}
