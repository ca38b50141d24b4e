/*
 * Carries a customer's data as plain settable properties, with no validation or logic of its own.
 * The constructor gives each new instance a fresh Guid and two empty lists, so reading Autorizados
 * or ReferenciasComerciais on a new object yields zero items rather than null. Pessoa, by
 * contrast, starts null and must be assigned by the caller. The billing, work, spouse and parents'
 * addresses are flat groups of strings rather than nested objects, so each group is filled field
 * by field.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Customer with its person data, billing, work, spouse and parents' details, authorized
    /// buyers and trade references. The two lists start empty.
    /// </summary>
    public class ClienteViewModel
    {
        public ClienteViewModel()
        {
            // Each construction draws a new random Guid, so a new customer already has a key
            // before anything else is set.
            Id = Guid.NewGuid();
            Autorizados = new List<AutorizadoViewModel>();
            ReferenciasComerciais = new List<ReferenciaComercialViewModel>();
        }

        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Null until set; unlike the two lists, nothing here creates it.
        /// </summary>
        public PessoaViewModel Pessoa { get; set; }
        public decimal LimiteCredito { get; set; }
        public EFormaFechamento FormaFechamento { get; set; }
        /// <summary>
        /// A byte, so any value from 0 to 255 fits; nothing here limits it to a day of the month or
        /// ties it to FormaFechamento.
        /// </summary>
        public byte DiaFechamento { get; set; }
        public string Observacao { get; set; }
        public bool Bloqueado { get; set; }
        /// <summary>
        /// DateTime is a value type, so a new instance holds DateTime.MinValue until the caller
        /// sets it.
        /// </summary>
        public DateTime DataCadastro { get; set; }
        public bool BloquearAtraso { get; set; }
        public bool VenderPrecoCusto { get; set; }
        public bool NaoCobrarJuros { get; set; }
        /// <summary>
        /// Nullable, so null means no marketing source or category is linked, whereas Guid.Empty
        /// would count as a value.
        /// </summary>
        public Guid? IndicacaoMarketingId { get; set; }
        public Guid? ClienteTipoId { get; set; }
        public EEstadoCivil EstadoCivil { get; set; }
        public string AvisoCobranca { get; set; }
        public string AvisoVenda { get; set; }

        public string CobrancaLogradouro { get; set; }
        public string CobrancaNumero { get; set; }
        public string CobrancaComplemento { get; set; }
        public string CobrancaBairro { get; set; }
        public string CobrancaCidade { get; set; }
        public string CobrancaUF { get; set; }
        public string CobrancaCep { get; set; }

        public string Trabalho { get; set; }
        public string TrabalhoTelefone { get; set; }
        public string TrabalhoCargo { get; set; }
        /// <summary>
        /// Nullable because the date may be unknown; the salary below is a plain decimal and reads
        /// 0 when not given.
        /// </summary>
        public DateTime? TrabalhoDataAdmissao { get; set; }
        public string TrabalhoLogradouro { get; set; }
        public string TrabalhoNumero { get; set; }
        public string TrabalhoComplemento { get; set; }
        public string TrabalhoBairro { get; set; }
        public string TrabalhoCidade { get; set; }
        public string TrabalhoUF { get; set; }
        public string TrabalhoCep { get; set; }
        public decimal TrabalhoSalario { get; set; }

        public string ConjugeNome { get; set; }
        public string ConjugeCpf { get; set; }
        public string ConjugeRg { get; set; }
        public DateTime? ConjugeDataNascimento { get; set; }
        public string ConjugeTrabalho { get; set; }
        public string ConjugeTrabalhoTelefone { get; set; }
        public string ConjugeTrabalhoCargo { get; set; }
        public DateTime? ConjugeTrabalhoDataAdmissao { get; set; }
        public string ConjugeTrabalhoLogradouro { get; set; }
        public string ConjugeTrabalhoNumero { get; set; }
        public string ConjugeTrabalhoComplemento { get; set; }
        public string ConjugeTrabalhoBairro { get; set; }
        public string ConjugeTrabalhoCidade { get; set; }
        public string ConjugeTrabalhoUF { get; set; }
        public string ConjugeTrabalhoCep { get; set; }
        public decimal ConjugeTrabalhoSalario { get; set; }

        public string FiliacaoPai { get; set; }
        public string FiliacaoMae { get; set; }
        public string FiliacaoTelefone { get; set; }
        public string FiliacaoLogradouro { get; set; }
        public string FiliacaoNumero { get; set; }
        public string FiliacaoComplemento { get; set; }
        public string FiliacaoBairro { get; set; }
        public string FiliacaoCidade { get; set; }
        public string FiliacaoUF { get; set; }
        public string FiliacaoCep { get; set; }

        public Guid? FiscalNaturezaId { get; set; }
        public decimal DescontoPadrao { get; set; }
        /// <summary>
        /// The setters allow replacing either list, even with null; only the constructor guarantees
        /// a non-null start.
        /// </summary>
        public List<AutorizadoViewModel> Autorizados { get; set; }
        public List<ReferenciaComercialViewModel> ReferenciasComerciais { get; set; }
    }
}
