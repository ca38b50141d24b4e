/*
 * Checks a fiscal note entity with FluentValidation before it is accepted. The constructor
 * registers one rule per property through private scope methods; a caller then runs the inherited
 * Validate on an instance and gets every failure. The rules fall into a few groups: identifiers
 * must be present, counts and monetary totals must stay within numeric floors, enum-typed fields
 * must hold defined values, and two custom lambdas check the model code and the document. The rule
 * set is built once per validator instance and holds no other state.
 */
using FluentValidation;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.ControleFiscal.Scopes
{
    /// <summary>
    /// The validator for the Fiscal entity; each private method adds one rule to the set that
    /// AbstractValidator evaluates.
    /// </summary>
    public class FiscalScopes : AbstractValidator<Entities.Fiscal>
    {
        /// <summary>
        /// FluentValidation reports failures in registration order, so the order of these calls
        /// sets the order of the error messages a caller sees.
        /// </summary>
        public FiscalScopes()
        {
            IdScope();
            LancamentoIdScope();
            PessoaIdScope();
            DataNotaScope();
            NumeroNotaScope();
            SerieScope();
            FiscalNaturezaIdScope();
            OperacaoScope();
            ModalidadeFreteScope();
            TotalProdutoScope();
            TotalDescontoScope();
            TotalIpiScope();
            BaseIcmsScope();
            TotalIcmsScope();
            BaseIcmsStScope();
            TotalIcmsStScope();
            TotalPisScope();
            TotalCofinsScope();
            TotalFreteScope();
            TotalServicoScope();
            TotalOutrosScope();
            TotalFCPScope();
            TotalNotaScope();
            AliquotaUfScope();
            TipoEmissaoScope();
            ModeloScope();
            CpfScope();
            CodigoChaveScope();
            EmpresaIdScope();
            SituacaoScope();

        }

        void IdScope()
        {
            RuleFor(x => x.LancamentoId)
                .NotNull().WithMessage("Informe a chave para a nota")
                .NotEmpty().WithMessage("Informe a chave para a nota");
        }
        void LancamentoIdScope()
        {
            // With the default cascade the chain keeps going after NotNull fails, and NotEmpty
            // also fails on null, so a null value yields this message twice.
            RuleFor(x => x.LancamentoId)
                .NotNull().WithMessage("Informe o registro de lançamento da nota")
                .NotEmpty().WithMessage("Informe o registro de lançamento da nota");
        }

        void PessoaIdScope()
        {
            // Only null fails here; unlike NotEmpty, a default value such as zero or an empty Guid
            // passes.
            RuleFor(x => x.PessoaId).NotNull().WithMessage("Informe o destinatário da nota");
        }

        void DataNotaScope()
        {
            RuleFor(x => x.DataNota).NotNull().WithMessage("Informe a data da nota");
        }

        void NumeroNotaScope()
        {
            // The lower bound is 1, so a note number of 0 is rejected.
            RuleFor(x => x.NumeroNota).GreaterThanOrEqualTo(1).WithMessage("O número da nota fiscal deve ser maior que zero");
        }

        void SerieScope()
        {
            // Zero is accepted as a series.
            RuleFor(x => x.Serie).GreaterThanOrEqualTo(0).WithMessage("A série da nota fiscal não pode ser negativa");
        }

        void FiscalNaturezaIdScope()
        {
            // NotEmpty fails on null and on the type's default value, so an unset identifier is
            // rejected without a separate NotNull.
            RuleFor(x => x.FiscalNaturezaId).NotEmpty().WithMessage("Informe uma natureza de operação válida");
        }

        void OperacaoScope()
        {
            // IsInEnum rejects any numeric value cast into the enum that matches no declared
            // member, for example (Operacao)99.
            RuleFor(x => x.Operacao).IsInEnum().WithMessage("Operação inválida");
        }

        void ModalidadeFreteScope()
        {
            RuleFor(x => x.ModalidadeFrete).IsInEnum().WithMessage("Modalidade de frete inválida");
        }

        void TotalProdutoScope()
        {
            // This and the totals that follow accept zero and reject any negative amount. None of
            // them checks TotalNota against the sum of the parts.
            RuleFor(x => x.TotalProduto).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de produtos da nota fiscal não pode ser negativo");
        }
        void TotalDescontoScope()
        {
            RuleFor(x => x.TotalDesconto).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de desconto da nota fiscal não pode ser negativo");
        }

        void TotalIpiScope()
        {
            RuleFor(x => x.TotalIpi).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de IPI da nota fiscal não pode ser negativo");
        }

        void BaseIcmsScope()
        {
            RuleFor(x => x.BaseIcms).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total da base de ICMS da nota fiscal não pode ser negativo");
        }

        void TotalIcmsScope()
        {
            RuleFor(x => x.TotalIcms).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de ICMS da nota fiscal não pode ser negativo");
        }

        void BaseIcmsStScope()
        {
            RuleFor(x => x.BaseIcmsSt).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total da base de ICMS ST da nota fiscal não pode ser negativo");
        }

        void TotalIcmsStScope()
        {
            RuleFor(x => x.TotalIcmsSt).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de ICMS ST da nota fiscal não pode ser negativo");
        }

        void TotalPisScope()
        {
            RuleFor(x => x.TotalPis).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de Pis da nota fiscal não pode ser negativo");
        }

        void TotalCofinsScope()
        {
            RuleFor(x => x.TotalCofins).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de Cofins da nota fiscal não pode ser negativo");
        }

        void TotalFreteScope()
        {
            RuleFor(x => x.TotalFrete).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total do frete não pode ser negativo");
        }

        void TotalServicoScope()
        {
            RuleFor(x => x.TotalServico).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de serviço da nota fiscal não pode ser negativo");
        }

        void TotalOutrosScope()
        {
            RuleFor(x => x.TotalOutros).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total de outras despesas da nota fiscal não pode ser negativo");
        }

        void TotalFCPScope()
        {
            RuleFor(x => x.TotalFCP).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total FCP da nota fiscal não pode ser negativo");
        }

        void TotalNotaScope()
        {
            RuleFor(x => x.TotalNota).GreaterThanOrEqualTo(decimal.Zero).WithMessage("O total da nota fiscal não pode ser negativo");
        }

        void AliquotaUfScope()
        {
            RuleFor(x => x.AliquotaUf).GreaterThanOrEqualTo(decimal.Zero).WithMessage("A alíquita estadual não pode ser negativa");
        }

        void TipoEmissaoScope()
        {
            RuleFor(x => x.TipoEmissao).IsInEnum().WithMessage("Tipo de emissão inválida");
        }

        void ModeloScope()
        {
            // Custom receives the property value (e) and the validation context (d). A failure is
            // added only when the condition below holds.
            RuleFor(x => x.Modelo).Custom((e, d) =>
            {

                // Matching is exact string comparison against the three listed codes, so a value
                // with spaces or a different format is rejected.
                if (e != "55" && e != "65" && e != "59")
                {
                    d.AddFailure("Modelo inválido");
                }
            });
        }

        void CpfScope()
        {
            // The rule is attached to the whole Cpf value object and relies on its Documento and
            // DocumentoValido members.
            RuleFor(x => x.Cpf).Custom((e, d) =>
            {
                // A blank document skips the check, so the field is optional. Only a filled-in
                // document must pass its own DocumentoValido test.
                if (e.Documento != "")
                    if (!e.DocumentoValido)
                    {
                        // This AddFailure overload records the failure under the property name
                        // "Cpf" rather than the one derived from the expression.
                        d.AddFailure("Cpf", "Documento inválido.");
                    }
            });
        }

        void CodigoChaveScope()
        {
            // GreaterThan(0) rejects zero as well as negative codes, so the code must be at least
            // 1.
            RuleFor(x => x.CodigoChave).GreaterThan(0).WithMessage("O código para a chave de acesso não pode ser negativo.");
        }

        void EmpresaIdScope()
        {
            // An unset company identifier fails here, whether it is null or the type's default
            // value.
            RuleFor(x => x.EmpresaId).NotEmpty().WithMessage("Informe o a empresa da nota fiscal!");
        }

        void SituacaoScope()
        {
            // Same defined-member check as the other enum rules, applied to the note's situation.
            RuleFor(x => x.Situacao).IsInEnum().WithMessage("Informe uma situação válida!");
        }


    }
}
