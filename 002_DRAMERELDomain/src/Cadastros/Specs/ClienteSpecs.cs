/*
 * Builds query expressions for Cliente that skip records marked Eliminado. They match either a
 * case-insensitive name prefix on the linked Pessoa or an exact document.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class ClienteSpecs
    {
        public static Expression<Func<Cliente, bool>> RecuperarNome(string nome)
        {
            return x => !x.Eliminado && x.Pessoa.Nome.ToUpper().StartsWith(nome.ToUpper());
        }

        public static Expression<Func<Cliente, bool>> RecuperarPorCpfCnpj(CPFCNPJ cpfCnpj)
        {
            // The Documento strings are compared directly, so the same number written in a
            // different format does not match.
            return x => !x.Eliminado && x.Pessoa.CpfCnpj.Documento == cpfCnpj.Documento;
        }
    }
}
