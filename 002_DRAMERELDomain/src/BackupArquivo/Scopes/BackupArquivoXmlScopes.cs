/*
 * FluentValidation rules for BackupArquivoXml, run by the entity's EhValido. They require a
 * 44-character key, a date, a non-zero company, a defined EEmissaoXml value and non-empty content.
 */
using FluentValidation;
using DRAMEREL.Domain.BackupArquivo.Entities;

namespace DRAMEREL.Domain.BackupArquivo.Scopes
{
    public class BackupArquivoXmlScopes : AbstractValidator<BackupArquivoXml>
    {
        public BackupArquivoXmlScopes()
        {
            ChaveAcessoScope();
            DataArquivoScope();
            EmpresaIdScope();
            EmissaoXmlScope();
            ConteudoXmlScope();
        }

        private void ChaveAcessoScope()
        {
            // Length(44) requires exactly 44 characters, so a 43-character key fails. Like other
            // length checks, it does not fail on null.
            RuleFor(x => x.ChaveAcesso)
                .Length(44).WithMessage("O tamanho da chave de acesso não tem 44 digitos.");
        }

        private void DataArquivoScope()
        {
            RuleFor(x => x.DataArquivo)
                .NotNull().WithMessage("Informe a data do arquivo XML para o backup.");
        }

        private void EmpresaIdScope()
        {
            // EmpresaId is a byte, so 0 counts as no company, and 1 to 255 pass.
            RuleFor(x => x.EmpresaId)
                .NotEqual((byte)0).WithMessage("Informe a qual empresa o arquivo pertence.");
        }

        private void EmissaoXmlScope()
        {
            // Rejects numbers cast to EEmissaoXml that match no declared member.
            RuleFor(x => x.EmissaoXml)
                .IsInEnum().WithMessage("Valor informado para o tipo de emissão não esperado.");
        }

        private void ConteudoXmlScope()
        {
            // Checks the compressed value, since CompactarConteudoXml runs before validation.
            RuleFor(x => x.ConteudoXml)
                .NotEmpty().WithMessage("Conteúdo do xml não pode ser em branco.");
        }
    }
}
