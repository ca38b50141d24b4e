/*
 * Normalizes one participant's registration data for SPED. The document number goes to Cnpj when
 * it is longer than 11 characters and to Cpf otherwise, leaving the other null. The state
 * registration is cut down to digits and P, address parts are trimmed, and an empty UF or country
 * code gets a default.
 */
using System;
using Include.Core.Helper;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal.Sped
{
    public class SpedPessoa
    {
        public Guid PessoaId { get; private set; }

        public string Nome { get; private set; }

        public string Cnpj { get; private set; }

        public string Cpf { get; private set; }

        public string IE { get; private set; }

        public string Endereco { get; private set; }

        public string Numero { get; private set; }

        public string Complemento { get; private set; }

        public string Bairro { get; private set; }

        public string CodigoIbge { get; private set; }

        public string UF { get; private set; }

        public string CodigoPais { get; private set; }

        public SpedPessoa(Guid pessoaId, string nome, string cpfCnpj, string ie, string endereco, string numero, string complemento, string bairro, string codigoIbge, string uf, string codigoPais)
        {
            PessoaId = pessoaId;
            Nome = nome;
            // cpfCnpj must not be null. Length alone decides: 14 characters give a CNPJ and 11 a
            // CPF.
            if (cpfCnpj.Length > 11)
                Cnpj = cpfCnpj;
            else
                Cpf = cpfCnpj;

            // Characters kept from the state registration after Strings.RetornaCampo; 12.345-P
            // becomes 12345P.
            var valores = "0123456789P";
            ie = Strings.RetornaCampo(ie);
            IE = "";
            foreach (var c in ie)
                if (valores.Contains(c))
                    IE += c;

            Endereco = endereco?.Trim();
            Numero = numero?.Trim();
            Complemento = complemento?.Trim();
            Bairro = bairro?.Trim();
            CodigoIbge = codigoIbge;
            // An empty UF becomes two spaces and an empty country code becomes 1058; null passes
            // through unchanged.
            if (uf == "")
                uf = "  ";
            UF = uf;
            if (codigoPais == "")
                codigoPais = "1058";
            CodigoPais = codigoPais;
        }
    }
}
