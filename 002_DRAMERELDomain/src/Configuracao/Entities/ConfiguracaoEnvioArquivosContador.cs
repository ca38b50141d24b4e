/*
 * Holds one company's settings for sending files to its accountant: the recipient address, plus
 * one flag for each kind of XML, SPED file or report to include. Values are set once through the
 * constructor. EhValido runs ConfiguracaoEnvioArquivosContadorScope and keeps its result in
 * ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Configuracao.Scopes;
using DRAMEREL.Domain.Core.Validacao;

namespace DRAMEREL.Domain.Configuracao.Entities
{
    public class ConfiguracaoEnvioArquivosContador : EntityValidacao
    {
        public ConfiguracaoEnvioArquivosContador(byte empresaId, string emailDestinatario, bool xmlCompras, bool xmlNFes, bool xmlNFCes, bool xmlCFeSat, bool spedFiscal, bool spedFiscalEstoqueMensal, bool spedContribuicoes, bool relatorioPosicaoEstoque, bool relatorioLucratividade, bool relatorioProdutosVendidosPorTributo, bool resumoLmc)
        {
            EmpresaId = empresaId;
            EmailDestinatario = emailDestinatario;
            XmlCompras = xmlCompras;
            XmlNFes = xmlNFes;
            XmlNFCes = xmlNFCes;
            XmlCFeSat = xmlCFeSat;
            SpedFiscal = spedFiscal;
            SpedFiscalEstoqueMensal = spedFiscalEstoqueMensal;
            SpedContribuicoes = spedContribuicoes;
            RelatorioPosicaoEstoque = relatorioPosicaoEstoque;
            RelatorioLucratividade = relatorioLucratividade;
            RelatorioProdutosVendidosPorTributo = relatorioProdutosVendidosPorTributo;
            ResumoLmc = resumoLmc;
        }

        /// <summary>
        /// Byte, so company ids range from 0 to 255.
        /// </summary>
        public byte EmpresaId { get; private set; }
        public string EmailDestinatario { get; private set; }
        public bool XmlCompras { get; private set; }
        public bool XmlNFes { get; private set; }
        public bool XmlNFCes { get; private set; }
        public bool XmlCFeSat { get; private set; }
        public bool SpedFiscal { get; private set; }
        public bool SpedFiscalEstoqueMensal { get; private set; }
        public bool SpedContribuicoes { get; private set; }
        public bool RelatorioPosicaoEstoque { get; private set; }
        public bool RelatorioLucratividade { get; private set; }
        public bool RelatorioProdutosVendidosPorTributo { get; private set; }
        public bool ResumoLmc { get; private set; }

        /// <summary>
        /// Unlike the other members, this has a public setter and is not assigned by the
        /// constructor, so it stays null until something sets it.
        /// </summary>
        public virtual Empresa Empresa { get; set; }

        /// <summary>
        /// The only rule is that EmailDestinatario is not null, so an empty string or a malformed
        /// address still passes. The result is also stored in ValidationResult for callers to read
        /// its failures.
        /// </summary>
        public override bool EhValido()
        {
            var validation = new ConfiguracaoEnvioArquivosContadorScope();

            ValidationResult = validation.Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
