/*
 * Validates an Empresa before it is accepted. The constructor registers one FluentValidation rule
 * chain per field. Identity, address and contact data are read through the nested Pessoa. Licence,
 * tax regime, fiscal-document numbering, interest and sales-limit settings come from Empresa
 * itself. Calling Validate on an instance runs every registered rule and collects the failure
 * messages.
 */
using FluentValidation;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.Domain.Cadastros.Scopes;

public class EmpresaScope : AbstractValidator<Empresa>
{
    /// <summary>
    /// Each call appends its rules to this validator. The call order sets the order in which rules
    /// run and failures are listed.
    /// </summary>
    public EmpresaScope()
    {
        RazaoSocialScope(); 
        NomeFantasiaScope();
        CnpjScope();
        InscricaoEstadualScope();
        LogradouroScope();
        NumeroScope();
        BairroScope();
        CidadeIdScope();
        CepScopeValido();
        TelefoneScope();
        CelularScope();
        EmailScope();
        LicencaScope(); 
        RegimeTributarioScope(); 
        NFCeNumeroScope();
        NFCeSerieScope();
        NFeNumeroScope(); 
        NFeSerieScope();
        NFCeCscScope();
        NFCeCscNumeroOrdemScope();
        SatCodigoAssociacaoScope();
        JutosDemoraScope(); 
        TipoEmpresaScope(); 
        LimiteVendaScope(); 
        SenhaLiberacaoVendaLimiteExcedidoScope();
        SenhaLiberacaoVendaCarenciaAtrasoScope(); 
    }

    /// <summary>
    /// FluentValidation length checks skip null values, so only a supplied password shorter than
    /// three characters fails: "ab" fails, "abc" passes.
    /// </summary>
    private void SenhaLiberacaoVendaCarenciaAtrasoScope() =>
        RuleFor(x => x.SenhaLiberacaoVendaCarenciaAtraso)
            .MinimumLength(3)
            .WithMessage("Informe a senha para desbloquear uma venda quando a carência de vencimento é excedido.");
    /// <summary>
    /// Same three-character minimum as the delay-release password, with its own message.
    /// </summary>
    private void SenhaLiberacaoVendaLimiteExcedidoScope() =>
        RuleFor(x => x.SenhaLiberacaoVendaLimiteExcedido)
            .MinimumLength(3)
            .WithMessage("Informe uma senha para desbloquear a venda quando exceder o limite de venda.");
    /// <summary>
    /// The limit must be strictly positive: 0 fails and 0.01 passes.
    /// </summary>
    private void LimiteVendaScope() =>
        RuleFor(x => x.LimiteVenda)
            .GreaterThan(0)
            .WithMessage("Informe o limite de venda para evitar venda erro no total da venda!");
    /// <summary>
    /// Only an upper bound applies, so an empty mobile number passes and a 16-character one fails.
    /// </summary>
    private void CelularScope() =>
        RuleFor(x => x.Pessoa.Celular)
            .MaximumLength(15)
            .WithMessage("O tamanho máximo para o celular é 15 caracteres");
    /// <summary>
    /// IsInEnum rejects any value that is not a defined member, such as an integer cast to the enum
    /// with no matching name.
    /// </summary>
    private void TipoEmpresaScope() =>
        RuleFor(x => x.TipoEmpresa)
            .IsInEnum()
            .WithMessage("Informe o tipo da empresa");
    /// <summary>
    /// Zero is accepted as no late interest; only negative rates fail.
    /// </summary>
    private void JutosDemoraScope() =>
        RuleFor(x => x.JurosDemora)
            .GreaterThanOrEqualTo(0)
            .WithMessage("O juro demora não pode ser negativo.");
    private void IdScope() =>
        RuleFor(x => x.Id)
            .Custom((id, context) =>
            {
                if (id == 0)
                    context.AddFailure("Informe um código para a empresa maior que zero.");
            });
    /// <summary>
    /// The legal name is stored in Pessoa.Nome. Each WithMessage attaches to the validator just
    /// before it, so the empty check and the length check report separate messages.
    /// </summary>
    private void RazaoSocialScope() =>
        RuleFor(x => x.Pessoa.Nome)
            .NotEmpty().WithMessage("Informe a Razão Social da empresa.")
            .MaximumLength(100).WithMessage("O tamanho máximo para a Razão Social é de 100 caracteres.");
    /// <summary>
    /// The trade name lives in Pessoa.Apelido and follows the same empty-then-length pattern as the
    /// legal name.
    /// </summary>
    private void NomeFantasiaScope() =>
        RuleFor(x => x.Pessoa.Apelido)
            .NotEmpty().WithMessage("Informe o Nome Fantasia da empresa.")
            .MaximumLength(100).WithMessage("O tamanho máximo para o Nome Fantasia é de 100 caracteres.");
    /// <summary>
    /// Validity is taken entirely from the document object's DocumentoValido flag; no format or
    /// length rule is added here.
    /// </summary>
    private void CnpjScope() =>
        RuleFor(x => x.Pessoa.CpfCnpj)
            .Must(c => c.DocumentoValido)
            .WithMessage("CPF/CNPJ inválido.");
    /// <summary>
    /// The state registration is required and capped at 20 characters.
    /// </summary>
    private void InscricaoEstadualScope() =>
        RuleFor(x => x.Pessoa.IE)
            .NotEmpty().WithMessage("Informe a Inscrição Estadual da empresa.")
            .MaximumLength(20).WithMessage("O tamanho máximo para a Inscrição Estadual é de 20 caracteres.");
    private void LogradouroScope() =>
        RuleFor(x => x.Pessoa.Logradouro)
            .NotEmpty().WithMessage("Informe o endereço da empresa.")
            .MaximumLength(150).WithMessage("O tamanho máximo para o Endereço é de 150 caracteres.");
    /// <summary>
    /// The address number is kept as text, so values like "12A" fit within the 10-character cap.
    /// </summary>
    private void NumeroScope() =>
        RuleFor(x => x.Pessoa.Numero)
            .NotEmpty()
            .WithMessage("Informe o número para o endereço da empresa.")
            .MaximumLength(10)
            .WithMessage("O tamanho máximo para o Número do Endereço é de 10 caracteres.");
    private void ComplementoScope() =>
        RuleFor(c => c.Pessoa.Complemento).Length(0, 150).WithMessage("O complemento do endereço não pode ser maior que 150 caracteres");
    private void BairroScope() =>
        RuleFor(x => x.Pessoa.Bairro)
            .NotEmpty().WithMessage("Informe o bairro da empresa.")
            .MaximumLength(100).WithMessage("O tamanho máximo para o Bairro do Endereço é de 100 caracteres.");
    /// <summary>
    /// The city is a Guid reference, and the empty Guid is treated as no city chosen.
    /// </summary>
    private void CidadeIdScope() =>
            RuleFor(x => x.Pessoa.CidadeId)
                .NotEqual(default(Guid))
                .WithMessage("Informe a cidade da empresa.")
                .NotNull()
                .WithMessage("Informe a cidade da empresa");
    /// <summary>
    /// Nine characters leaves room for a CEP written with its hyphen, such as "12345-678".
    /// </summary>
    private void CepScopeValido() =>
        RuleFor(c => c.Pessoa.Cep)
            .NotEmpty()
            .WithMessage("Informe o Cep da empresa.")
            .MaximumLength(9)
            .WithMessage("O CEP não pode ser maior que 9 caracteres");
    private void TelefoneScope() =>
        RuleFor(x => x.Pessoa.Telefone)
            .NotEmpty()
            .WithMessage("Informe o telefone da empresa.")
            .MaximumLength(15)
            .WithMessage("O tamanho máximo para o telefone é de 15 caracteres.");
    /// <summary>
    /// Three checks run in turn, each with its own message: presence, address shape in the ASP.NET
    /// Core-compatible mode (an @ with text on both sides), and a length of at most 150.
    /// </summary>
    private void EmailScope() =>
        RuleFor(x => x.Pessoa.Email)
            .NotEmpty()
            .WithMessage("Informe o email da empresa.")
            .EmailAddress(FluentValidation.Validators.EmailValidationMode.AspNetCoreCompatible)
            .WithMessage("Informe um email válido da empresa.")
            .MaximumLength(150)
            .WithMessage("O email não pode ter mais que 150 caracteres.");
    /// <summary>
    /// NotEmpty already rejects empty text, so Length(0, 6000) in effect limits only the upper
    /// size.
    /// </summary>
    private void LicencaScope() =>
        RuleFor(c => c.Licenca)
            .NotEmpty()
            .WithMessage("O campo licença é obrigatório.")
            .NotNull()
            .WithMessage("O campo licença é obrigatório.")
            .Length(0, 6000)
            .WithMessage("O tamanho do campo licença não pode ser maior que 6000 caracteres.");
    /// <summary>
    /// NotNull and IsInEnum report separate messages, so an undefined enum value is told apart from
    /// a missing one.
    /// </summary>
    private void RegimeTributarioScope() =>
        RuleFor(c => c.RegimeTributario)
            .NotNull()
            .WithMessage("O campo regime tributário é obrigatório.")
            .IsInEnum()
            .WithMessage("O regime tributário informado não está previsto na enumeração.");
    /// <summary>
    /// Document numbers may start at zero; only negative values fail. The series and NF-e rules
    /// below follow the same rule.
    /// </summary>
    private void NFCeNumeroScope() =>
        RuleFor(c => c.NFCeNumero)
            .GreaterThanOrEqualTo(0)
            .WithMessage("O numero da NFCe não pode ser negativo.");
    private void NFCeSerieScope() =>
        RuleFor(c => c.NFCeSerie)
            .GreaterThanOrEqualTo(0)
            .WithMessage("O número de série da NFCe não pode ser negativo..");
    private void NFeNumeroScope() =>
        RuleFor(c => c.NFeNumero)
            .GreaterThanOrEqualTo(0)
            .WithMessage("O numero da NFe não pode ser negativo.");
    private void NFeSerieScope() =>
        RuleFor(c => c.NFeSerie)
            .GreaterThanOrEqualTo(0)
            .WithMessage("O numero de série da NFe não pode ser negativo..");
    /// <summary>
    /// The CSC is optional: an empty value passes, and anything over 50 characters fails.
    /// </summary>
    private void NFCeCscScope() =>
        RuleFor(c => c.NFCeCsc)
            .Length(0, 50)
            .WithMessage("O código de segurança do contribuinte(CSC) para a emissão de NFCe não pode ser maior que 50 caracteres.");
    private void NFCeCscNumeroOrdemScope() =>
        RuleFor(c => c.NFCeCscNumeroOrdem)
            .GreaterThan(0)
            .When(x => x.NFCeCsc == "")
            .WithMessage("Informe o número de ordem do código de segurança do contribuinte(CSC).");
    /// <summary>
    /// The SAT association code is optional and limited to 5000 characters.
    /// </summary>
    private void SatCodigoAssociacaoScope() =>
        RuleFor(c => c.SATCodigoAssociacao)
            .Length(0, 5000)
            .WithMessage("O código código de associação do SAT não pode ser maior que 5000 caracteres.");
}
