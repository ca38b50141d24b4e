/*
 * Builds a filter expression that matches Pessoa records whose Nome starts with the given text,
 * upper-casing both sides to ignore case.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class CadastroSpecs
    {
        public static Expression<Func<Pessoa, bool>> RecuperarNome(string nome)
        {
            return x => x.Nome.ToUpper().StartsWith(nome.ToUpper());
        }
    }
}
