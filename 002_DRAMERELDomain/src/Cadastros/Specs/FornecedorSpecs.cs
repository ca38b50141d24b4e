/*
 * Builds query expressions for Fornecedor by case-insensitive name prefix on the linked Pessoa, by
 * exact document or by Id.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class FornecedorSpecs
    {
        public static Expression<Func<Fornecedor, bool>> RecuperarNome(string nome)
        {
            return x => !x.Eliminado && x.Pessoa.Nome.ToUpper().StartsWith(nome.ToUpper());
        }

        public static Expression<Func<Fornecedor, bool>> RecuperarPorCpfCnpj(CPFCNPJ cpfCnpj)
        {
            return x => !x.Eliminado && x.Pessoa.CpfCnpj.Documento == cpfCnpj.Documento;
        }

        public static Expression<Func<Fornecedor, bool>> RecuperarPorID(Guid id)
        {
            // Unlike the name and document filters, the Id lookup does not check Eliminado, so it
            // also finds eliminated suppliers.
            return x => x.Id.Equals(id);
        }
    }
}
