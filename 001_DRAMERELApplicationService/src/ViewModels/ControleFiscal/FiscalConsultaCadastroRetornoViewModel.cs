/*
 * Holds the result of a taxpayer registration lookup: identifiers, accreditation states for two
 * document kinds, names, tax regime and activity codes, and address. CidadeId is nullable, so it
 * can be absent while CodigoIBGE and NomeCidade carry text.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalConsultaCadastroRetornoViewModel
    {
        public string IE { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string UF { get; set; }
        public Enums.EFiscalCredencimento CredenciamentoNFe { get; set; }
        public Enums.EFiscalCredencimento CredenciamentoCTe { get; set; }
        public string Nome { get; set; }
        public string Apelido { get; set; }
        public string RegimeApuracao { get; set; }
        public string CNAE { get; set; }
        public string IEUnica { get; set; }
        public string IEAtual { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string CodigoIBGE { get; set; }
        public string NomeCidade { get; set; }
        public Guid? CidadeId { get; set; }
        public string CEP { get; set; }
    }
}
