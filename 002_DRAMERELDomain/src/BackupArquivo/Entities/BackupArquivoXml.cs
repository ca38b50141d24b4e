/*
 * Entity for one backed-up fiscal XML, keyed by its access key and tied to a company. The content
 * is kept compressed: CompactarConteudoXml zips incoming text into ConteudoXml, and
 * DescompactarConteudoXml unzips it on the way out. EhValido runs BackupArquivoXmlScopes and keeps
 * the result in ValidationResult for callers to report. The protected constructor serves EF, and
 * the public one sets everything except the content.
 */
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.BackupArquivo.Scopes;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Core.String;
using DRAMEREL.Domain.Core.Validacao;
using System;

namespace DRAMEREL.Domain.BackupArquivo.Entities
{
    public class BackupArquivoXml : EntityValidacao
    {
        /// <summary>
        /// Construtor para o EF
        /// </summary>
        protected BackupArquivoXml() { }

        public BackupArquivoXml(string chaveAcesso, DateTime dataArquivo, byte empresaId, EEmissaoXml emissaoXml)
        {
            ChaveAcesso = chaveAcesso;
            DataArquivo = dataArquivo;
            EmpresaId = empresaId;
            EmissaoXml = emissaoXml;
        }

        /// <summary>
        /// 44 caracteres
        /// </summary>
        public string ChaveAcesso { get; private set; }

        public DateTime DataArquivo { get; private set; }

        public byte EmpresaId { get; private set; }

        public EEmissaoXml EmissaoXml { get; set; }

        public string ConteudoXml { get; private set; }

        /// <summary>
        /// Replaces ConteudoXml with Util.ZipString of the input, so the property never holds plain
        /// XML after this call.
        /// </summary>
        public void CompactarConteudoXml(string conteudoXml)
        {
            ConteudoXml = Util.ZipString(conteudoXml);
        }

        /// <summary>
        /// When the unzipped text starts with "&lt;infCFe", it is wrapped in a &lt;CFeCanc&gt;
        /// root. Any other text is returned as unzipped.
        /// </summary>
        public string DescompactarConteudoXml()
        {
            var xml = Util.UnzipString(ConteudoXml);
            if (xml.StartsWith("<infCFe"))
                xml = "<CFeCanc>" + xml + "</CFeCanc>";
            return xml;
        }

        // EF Properties
        public virtual Empresa Empresa { get; set; }

        /// <summary>
        /// Creates a new validator on each call and overwrites ValidationResult, so the result
        /// always reflects the latest check.
        /// </summary>
        public override bool EhValido()
        {
            ValidationResult = new BackupArquivoXmlScopes().Validate(this);
            return ValidationResult.IsValid;
        }

    }
}
