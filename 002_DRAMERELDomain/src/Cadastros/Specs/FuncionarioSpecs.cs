/*
 * Builds query expressions for Funcionario that skip records marked Eliminado, by name prefix on
 * the linked Pessoa or by exact document.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class FuncionarioSpecs
    {
        public static Expression<Func<Funcionario, bool>> RecuperarNome(string nome)
        {
            // An empty nome matches every employee not eliminated, since every string starts with
            // the empty string.
            return x => !x.Eliminado && x.Pessoa.Nome.ToUpper().StartsWith(nome.ToUpper());
        }

        public static Expression<Func<Funcionario, bool>> RecuperarPorCpfCnpj(CPFCNPJ cpfCnpj)
        {
            return x => !x.Eliminado && x.Pessoa.CpfCnpj.Documento == cpfCnpj.Documento;
        }
    }
}
