/*
 * Holds a client record that links to a Pessoa through PessoaId. It stores credit, closing-cycle
 * and pricing settings, plus billing, work, spouse and parents' contact data. Almost every value
 * is fixed once through the long public constructor, and among the methods only Eliminar changes
 * state afterwards. Navigation properties are assigned from outside. EhValido runs a ClienteScope
 * over the instance and keeps the outcome in ValidationResult. The nested Factory exposes one
 * fixed client Id.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Clinica.Entities;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleOrcamento.Entities;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Cliente : Entity
    {
        /// <summary>
        /// Leaves every property at its default, so DiaFechamento keeps its initializer value of 1
        /// and ReferenciasComerciais and Autorizados stay null. Because it is protected, outside
        /// code must use the full constructor or derive from the class.
        /// </summary>
        protected Cliente() { }

        /// <summary>
        /// Copies each argument into its property with no checks, so nothing is rejected here and
        /// checking is left to EhValido. Many parameters share the type string, so swapping two of
        /// them, say cobrancaCidade and cobrancaUF, still compiles and stores the values in the
        /// wrong properties.
        /// </summary>
        public Cliente(Guid id,
            Guid pessoaId,
            decimal limiteCredito,
            bool bloqueado,
            EFormaFechamento formaFechamento,
            byte diaFechamento,
            string observacao,
            DateTime dataCadastro,
            bool bloquearAtraso,
            bool eliminado,
            bool venderPrecoCusto,
            bool naoCobrarJuros,
            Guid? indicacaoMarketingId,
            Guid? clienteTipoId,
            EEstadoCivil estadoCivil,
            string avisoCobranca,
            string avisoVenda,
            string cobrancaLogradouro,
            string cobrancaNumero,
            string cobrancaComplemento,
            string cobrancaBairro,
            string cobrancaCidade,
            string cobrancaUF,
            string cobrancaCep,
            string trabalho,
            string trabalhoCargo,
            string trabalhoTelefone,
            DateTime? trabalhoDataAdmissao,
            string trabalhoLogradouro,
            string trabalhoNumero,
            string trabalhoComplemento,
            string trabalhoBairro,
            string trabalhoCidade,
            string trabalhoUF,
            string trabalhoCep,
            decimal trabalhoSalario,
            string conjugeNome,
            string conjugeCpf,
            string conjugeRg,
            DateTime? conjugeDataNascimento,
            string conjugeTrabalho,
            string conjugeTrabalhoTelefone,
            string conjugeTrabalhoCargo,
            DateTime? conjugeTrabalhoDataAdmissao,
            string conjugeTrabalhoLogradouro,
            string conjugeTrabalhoNumero,
            string conjugeTrabalhoComplemento,
            string conjugeTrabalhoBairro,
            string conjugeTrabalhoCidade,
            string conjugeTrabalhoUF,
            string conjugeTrabalhoCep,
            decimal conjugeTrabalhoSalario,
            string filiacaoPai,
            string filiacaoMae,
            string filiacaoTelefone,
            string filiacaoLogradouro,
            string filiacaoNumero,
            string filiacaoComplemento,
            string filiacaoBairro,
            string filiacaoCidade,
            string filiacaoUF,
            string filiacaoCEP,
            Guid? fiscalNaturezaId,
            decimal descontoPadrao)
        {
            // The caller supplies the Id; the constructor does not generate one.
            Id = id;
            // Stored as given; the Pessoa navigation is not loaded here or compared with this
            // value.
            PessoaId = pessoaId;
            LimiteCredito = limiteCredito;
            Bloqueado = bloqueado;
            Observacao = observacao;
            FormaFechamento = formaFechamento;
            // Replaces the initializer default of 1, so a caller passing 0 gets 0.
            DiaFechamento = diaFechamento;
            DataCadastro = dataCadastro;
            BloquearAtraso = bloquearAtraso;
            Eliminado = eliminado;
            VenderPrecoCusto = venderPrecoCusto;
            NaoCobrarJuros = naoCobrarJuros;
            IndicacaoMarketingId = indicacaoMarketingId;
            ClienteTipoId = clienteTipoId;
            EstadoCivil = estadoCivil;
            AvisoCobranca = avisoCobranca;
            AvisoVenda = avisoVenda;
            CobrancaLogradouro = cobrancaLogradouro;
            CobrancaNumero = cobrancaNumero;
            CobrancaComplemento = cobrancaComplemento;
            CobrancaBairro = cobrancaBairro;
            CobrancaCidade = cobrancaCidade;
            CobrancaUF = cobrancaUF;
            CobrancaCep = cobrancaCep;
            Trabalho = trabalho;
            TrabalhoCargo = trabalhoCargo;
            TrabalhoDataAdmissao = trabalhoDataAdmissao;
            TrabalhoTelefone = trabalhoTelefone;
            TrabalhoSalario = trabalhoSalario;
            TrabalhoLogradouro = trabalhoLogradouro;
            TrabalhoNumero = trabalhoNumero;
            TrabalhoComplemento = trabalhoComplemento;
            TrabalhoBairro = trabalhoBairro;
            TrabalhoCidade = trabalhoCidade;
            TrabalhoUF = trabalhoUF;
            TrabalhoCep = trabalhoCep;
            ConjugeNome = conjugeNome;
            ConjugeCpf = conjugeCpf;
            ConjugeRg = conjugeRg;
            ConjugeDataNascimento = conjugeDataNascimento;
            ConjugeTrabalho = conjugeTrabalho;
            ConjugeTrabalhoTelefone = conjugeTrabalhoTelefone;
            ConjugeTrabalhoCargo = conjugeTrabalhoCargo;
            ConjugeTrabalhoDataAdmissao = conjugeTrabalhoDataAdmissao;
            ConjugeTrabalhoSalario = conjugeTrabalhoSalario;
            ConjugeTrabalhoLogradouro = conjugeTrabalhoLogradouro;
            ConjugeTrabalhoNumero = conjugeTrabalhoNumero;
            ConjugeTrabalhoComplemento = conjugeTrabalhoComplemento;
            ConjugeTrabalhoBairro = conjugeTrabalhoBairro;
            ConjugeTrabalhoCidade = conjugeTrabalhoCidade;
            ConjugeTrabalhoCep = conjugeTrabalhoCep;
            ConjugeTrabalhoUF = conjugeTrabalhoUF;
            FiliacaoPai = filiacaoPai;
            FiliacaoMae = filiacaoMae;
            FiliacaoTelefone = filiacaoTelefone;
            FiliacaoLogradouro = filiacaoLogradouro;
            FiliacaoNumero = filiacaoNumero;
            FiliacaoComplemento = filiacaoComplemento;
            FiliacaoBairro = filiacaoBairro;
            FiliacaoCidade = filiacaoCidade;
            FiliacaoUF = filiacaoUF;
            // The parameter is spelled filiacaoCEP but lands in FiliacaoCep, matching the casing
            // of CobrancaCep and TrabalhoCep.
            FiliacaoCep = filiacaoCEP;
            FiscalNaturezaId = fiscalNaturezaId;
            DescontoPadrao = descontoPadrao;
            // Only these two collections start as empty lists. Condicionais, CondicionaisSaldos,
            // Orcamentos, Atendimentos and PrecosEspeciais stay null until something assigns them,
            // so code that adds to them on a fresh instance must create them first.
            ReferenciasComerciais = new List<ReferenciaComercial>();
            Autorizados = new List<ClienteAutorizado>();
        }

        public Guid PessoaId { get; private set; }
        public decimal LimiteCredito { get; private set; }
        public bool Bloqueado { get; private set; }
        public string? Observacao { get; private set; }
        public EFormaFechamento FormaFechamento { get; private set; }
        /// <summary>
        /// The value 1 survives only on the protected-constructor path, because the public
        /// constructor always overwrites it.
        /// </summary>
        public byte DiaFechamento { get; private set; } = 1;
        public DateTime DataCadastro { get; private set; }
        /// <summary>
        /// One-way flag: nothing in the class sets Eliminado back to false. The constructor can
        /// still create a client that is already flagged, by passing eliminado as true.
        /// </summary>
        public void Eliminar() => Eliminado = true;
        public bool BloquearAtraso { get; private set; }
        public bool Eliminado { get; private set; }
        public bool VenderPrecoCusto { get; private set; }
        public bool NaoCobrarJuros { get; private set; }
        public Guid? IndicacaoMarketingId { get; private set; }
        public Guid? ClienteTipoId { get; private set; }
        public string? AvisoCobranca { get; private set; }
        public string? AvisoVenda { get; private set; }
        public string? CobrancaLogradouro { get; private set; }
        public string? CobrancaNumero { get; private set; }
        public string? CobrancaComplemento { get; private set; }
        public string? CobrancaBairro { get; private set; }
        public string? CobrancaCidade { get; private set; }
        public string? CobrancaUF { get; private set; }
        public string? CobrancaCep { get; private set; }
        public string? Trabalho { get; private set; }
        public string? TrabalhoCargo { get; private set; }
        public string? TrabalhoTelefone { get; private set; }
        public DateTime? TrabalhoDataAdmissao { get; private set; }
        public string? TrabalhoLogradouro { get; private set; }
        public string? TrabalhoNumero { get; private set; }
        public string? TrabalhoComplemento { get; private set; }
        public string? TrabalhoBairro { get; private set; }
        public string? TrabalhoCidade { get; set; }
        public string? TrabalhoUF { get; private set; }
        public string? TrabalhoCep { get; private set; }
        public decimal TrabalhoSalario { get; private set; }
        public string? FiliacaoPai { get; private set; }
        public string? FiliacaoMae { get; private set; }
        public string? FiliacaoTelefone { get; private set; }
        public string? FiliacaoLogradouro { get; private set; }
        public string? FiliacaoNumero { get; private set; }
        public string? FiliacaoComplemento { get; private set; }
        public string? FiliacaoBairro { get; private set; }
        public string? FiliacaoCidade { get; private set; }
        public string? FiliacaoUF { get; private set; }
        public string? FiliacaoCep { get; private set; }
        public decimal DescontoPadrao { get; private set; }
        public string? ConjugeNome { get; private set; }
        public string? ConjugeCpf { get; private set; }
        public string? ConjugeRg { get; private set; }
        public string? ConjugeTrabalho { get; private set; }
        public string? ConjugeTrabalhoTelefone { get; private set; }
        public string? ConjugeTrabalhoCargo { get; private set; }
        public DateTime? ConjugeDataNascimento { get; private set; }
        public DateTime? ConjugeTrabalhoDataAdmissao { get; private set; }
        public string? ConjugeTrabalhoLogradouro { get; private set; }
        public string? ConjugeTrabalhoNumero { get; private set; }
        public string? ConjugeTrabalhoComplemento { get; private set; }
        public string? ConjugeTrabalhoBairro { get; private set; }
        public string? ConjugeTrabalhoCidade { get; private set; }
        public string? ConjugeTrabalhoUF { get; private set; }
        public string? ConjugeTrabalhoCep { get; private set; }
        public decimal ConjugeTrabalhoSalario { get; private set; }
        public Guid? FiscalNaturezaId { get; private set; }
        public EEstadoCivil EstadoCivil { get; private set; }

        /// <summary>
        /// No constructor sets these navigations; they start null and are filled from outside
        /// through their public setters. The constructor stores only the matching Id properties,
        /// such as PessoaId, IndicacaoMarketingId, ClienteTipoId and FiscalNaturezaId.
        /// </summary>
        public virtual Pessoa Pessoa { get; set; }
        public virtual ClienteIndicacaoMarketing? IndicacaoMarketing { get; set; }
        public virtual ClienteTipo? ClienteTipo { get; set; }
        public virtual ICollection<Condicional> Condicionais { get; set; }
        public virtual ICollection<CondicionalSaldo> CondicionaisSaldos { get; set; }
        public virtual ICollection<Orcamento> Orcamentos { get; set; }
        public virtual ICollection<ReferenciaComercial> ReferenciasComerciais { get; set; }
        public virtual ICollection<ClienteAutorizado> Autorizados { get; set; }
        public virtual ICollection<Atendimento> Atendimentos { get; set; }
        public virtual ICollection<ClientePrecoEspecial> PrecosEspeciais { get; set; }
        public virtual FiscalNatureza? FiscalNatureza { get; set; }

        /// <summary>
        /// Builds a new ClienteScope on each call, and its result replaces any earlier
        /// ValidationResult. The stored result therefore reflects the state at the last call, and
        /// after a false return callers read ValidationResult for the details.
        /// </summary>
        public override bool EhValido()
        {
            ClienteScope _scope = new();
            ValidationResult = _scope.Validate(this);
            return ValidationResult.IsValid;
        }

        /// <summary>
        /// Static holder with no state; it builds no Cliente instances.
        /// </summary>
        public static class Factory
        {
            /// <summary>
            /// Id do cliente que representa Consumidor
            /// </summary>
            public static Guid ConsumidorId
            {
                // Parses the literal on every read and returns an equal Guid each time, so
                // comparing with == or Equals works. The literal is a well-formed Guid, so the
                // parse does not throw.
                get => Guid.Parse("15ad070d-6cb5-4861-bb69-a2ffaf83ff1d");
            }
        }
    }
}
