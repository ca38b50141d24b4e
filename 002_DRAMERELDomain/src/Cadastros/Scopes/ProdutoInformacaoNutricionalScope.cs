/*
 * Validates a ProdutoInformacaoNutricional through FluentValidation rules registered in the
 * constructor. CodigoNutricional must be positive and Descricao is required, up to 60 characters.
 * Every other field is a string held only to a fixed maximum length, so its content, numeric form
 * and relation to other fields are not checked here. The rules run when an instance is validated.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Scopes
{
    public class ProdutoInformacaoNutricionalScope : AbstractValidator<ProdutoInformacaoNutricional>
    {
        /// <summary>
        /// Scope methods are registered in this listed order, which fixes the order of messages in
        /// a failed result. Where they are declared further down the class does not matter.
        /// </summary>
        public ProdutoInformacaoNutricionalScope()
        {
            CodigoNutricionalScope();
            DescricaoScope();
            QuantidadeScope();
            UnidadePorcaoScope();
            ParteInteiraMedCaseiraScope();
            ParteDecimalMedCaseiraScope();
            MedidaCaseiraUtilizadaScope();
            ValorEnergeticoScope();
            CarboidratoScope();
            ProteinaScope();
            GordurasTotaisScope();
            GordurasSaturadaScope();
            GordurasTransScope();
            FibraAlimentarScope();
            SodioScope();
        }

        private void CodigoNutricionalScope()
        {
            // Zero and negative codes fail, and 1 is the smallest accepted value.
            RuleFor(x => x.CodigoNutricional)
                .GreaterThan(0)
                .WithMessage("Informe o código para a informação nutricional.");
        }

        private void SodioScope()
        {
            // Null passes because length rules ignore null. "120" (3 characters) passes and
            // "1234567" (7) fails. Sodio allows 6 characters, where most nutrient fields allow 4.
            RuleFor(x => x.Sodio)
                .MaximumLength(6)
                .WithMessage("O tamanho máximo para sódio é de 6 caracteres");
        }

        private void FibraAlimentarScope()
        {
            RuleFor(x => x.FibraAlimentar)
                .MaximumLength(4)
                .WithMessage("O tamanho máximo para fibras alimentar é de 4 caracteres");
        }

        private void GordurasTransScope()
        {
            RuleFor(x => x.GordurasTrans)
                .MaximumLength(4)
                .WithMessage("O tamanho máximo para gorduras trans é de 4 caracteres");
        }

        private void GordurasSaturadaScope()
        {
            RuleFor(x => x.GordurasSaturadas)
                .MaximumLength(4)
                .WithMessage("O tamanho máximo para gorduras saturadas é de 4 caracteres");
        }

        private void GordurasTotaisScope()
        {
            RuleFor(x => x.GordurasTotais)
                .MaximumLength(4)
                .WithMessage("O tamanho máximo para gorduras totais é de 4 caracteres");
        }

        private void ProteinaScope()
        {
            RuleFor(x => x.Proteinas)
                .MaximumLength(4)
                .WithMessage("O tamanho máximo para proteina é de 4 caracteres");
        }

        private void CarboidratoScope()
        {
            // Carboidratos is the one nutrient field allowed 5 characters, so "123,5" passes here
            // but would fail on Proteinas.
            RuleFor(x => x.Carboidratos)
                .MaximumLength(5)
                .WithMessage("O tamanho máximo para carboidratos é de 5 caracteres");
        }

        private void ValorEnergeticoScope()
        {
            RuleFor(x => x.ValorEnergetico)
                .MaximumLength(4)
                .WithMessage("O tamanho máximo para valor energético é de 4 caracteres");
        }

        private void MedidaCaseiraUtilizadaScope()
        {
            RuleFor(x => x.MedCaseiraUtilizada)                
                .MaximumLength(2)
                .WithMessage("O tamanho máximo para a medida caseira é de 2 caracteres"); 
        }

        private void ParteDecimalMedCaseiraScope()
        {
            // The decimal and integer parts are checked separately, so "5" here with "12" in
            // ParteInteiraMedCaseira passes, while "123" in the integer part fails.
            RuleFor(x => x.ParteDecimalMedCaseira)
                .MaximumLength(1)
                .WithMessage("O tamanho máximo para a parte decimal medida caseira é de 1 caracter");
        }

        private void ParteInteiraMedCaseiraScope()
        {
            RuleFor(x => x.ParteInteiraMedCaseira)
                .MaximumLength(2)
                .WithMessage("O tamanho máximo para a parte inteira medida caseira é de 2 caracteres");
        }

        private void UnidadePorcaoScope()
        {
            // One character at most. An empty string also passes, since no NotEmpty rule is
            // attached.
            RuleFor(x => x.UnidadePorcao)
                .MaximumLength(1)
                .WithMessage("O tamanho máximo para a unidade de porção é de 1 caracter");
        }

        private void QuantidadeScope()
        {
            RuleFor(x => x.Quantidade)
                .MaximumLength(4)
                .WithMessage("O tamanho máximo para a quantidade é de 4 caracteres");
        }

        private void DescricaoScope()
        {
            // NotNull and NotEmpty share one message. NotEmpty also rejects "" and whitespace-only
            // text, and the final WithMessage applies only to the 60-character check.
            RuleFor(x => x.Descricao)
                .NotNull().WithMessage("Informe a descrição")
                .NotEmpty().WithMessage("Informe a descrição")
                .MaximumLength(60)
                .WithMessage("Tamanho máximo para a descrição é de 60 caracteres");
        }
    }
}
