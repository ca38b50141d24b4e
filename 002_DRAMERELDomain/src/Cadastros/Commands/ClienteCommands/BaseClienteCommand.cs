/*
 * Defines the shared shape of client commands. Every client value sits here as a property, and
 * most have protected setters, so derived commands such as AtualizarClienteCommand fill them in
 * their constructors. The properties are grouped into general credit settings, billing address,
 * main job, spouse, parentage and fiscal data. Autorizados and ReferenciasComerciais have public
 * setters and no initializer, so callers attach them after construction.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Cadastros.Commands.ClienteCommands
{
    /// <summary>
    /// The class is abstract and its constructor is protected, so only a derived command can be
    /// created. Like the other commands here, it inherits from Command.
    /// </summary>
    public abstract class BaseClienteCommand : Command
    {
        /// <summary>
        /// In the update command this Id is not independent: it is copied from Pessoa.Id.
        /// </summary>
        public Guid Id { get; protected set; }
        public PessoaCommand Pessoa { get; protected set; }
        public decimal LimiteCredito { get; protected set; }
        public EFormaFechamento FormaFechamento { get; protected set; }
        /// <summary>
        /// DiaFechamento sits next to FormaFechamento, but nothing in this class ties the two
        /// together or checks either one.
        /// </summary>
        public byte DiaFechamento { get; protected set; }
        public string Observacao { get; protected set; }
        public bool Bloqueado { get; protected set; }
        public string EmailSeguranca { get; protected set; }
        public DateTime DataCadastro { get; protected set; }
        public bool BloquearAtraso { get; protected set; }
        public bool VenderPrecoCusto { get; protected set; }
        public bool NaoCobrarJuros { get; protected set; }
        public Guid? IndicacaoMarketingId { get; protected set; }
        public Guid? ClienteTipoId { get; protected set; }
        public EEstadoCivil EstadoCivil { get; protected set; }
        public string AvisoCobranca { get; protected set; }
        public string AvisoVenda { get; protected set; }

        #region Endereco de cobranca
        public string CobrancaLogradouro { get; protected set; }
        public string CobrancaNumero { get; protected set; }
        public string CobrancaComplemento { get; protected set; }
        public string CobrancaBairro { get; protected set; }
        public string CobrancaCidade { get; protected set; }
        public string CobrancaUf { get; protected set; }
        public string CobrancaCep { get; protected set; }

        #endregion

        #region Trabalho Principal
        public string Trabalho { get; protected set; }
        public string TrabalhoCargo { get; protected set; }
        public string TrabalhoTelefone { get; protected set; }
        public DateTime? TrabalhoDataAdmissao { get; protected set; }

        public string TrabalhoLogradouro { get; protected set; }
        public string TrabalhoNumero { get; protected set; }
        public string TrabalhoComplemento { get; protected set; }
        public string TrabalhoBairro { get; protected set; }
        /// <summary>
        /// TrabalhoCidade is the only address property with a public setter, so any code holding
        /// the command can change it after construction.
        /// </summary>
        public string TrabalhoCidade { get; set; }
        public string TrabalhoUF { get; protected set; }
        public string TrabalhoCep { get; protected set; }
        
        public decimal TrabalhoSalario { get; protected set; }

        #endregion

        #region Conjuge

        public string ConjugeNome { get; protected set; }
        public string ConjugeCpf { get; protected set; }
        public string ConjugeRg { get; protected set; }
        public string ConjugeTrabalho { get; protected set; }
        public string ConjugeTrabalhoTelefone { get; protected set; }
        public string ConjugeTrabalhoCargo { get; protected set; }
        public DateTime? ConjugeDataNascimento { get; protected set; }
        public DateTime? ConjugeTrabalhoDataAdmissao { get; protected set; }


        public string ConjugeTrabalhoLogradouro { get; protected set; }
        public string ConjugeTrabalhoNumero { get; protected set; }
        public string ConjugeTrabalhoComplemento { get; protected set; }
        public string ConjugeTrabalhoBairro { get; protected set; }
        public string ConjugeTrabalhoCidade { get; protected set; }
        public string ConjugeTrabalhoUF { get; protected set; }
        public string ConjugeTrabalhoCep { get; protected set; }        
        public decimal ConjugeTrabalhoSalario { get; protected set; }

        #endregion

        #region Filiação
        public string FiliacaoPai { get; protected set; }
        public string FiliacaoMae { get; protected set; }
        public string FiliacaoTelefone { get; protected set; }
        public string FiliacaoLogradouro { get; protected set; }
        public string FiliacaoNumero { get; protected set; }
        public string FiliacaoComplemento { get; protected set; }
        public string FiliacaoBairro { get; protected set; }
        public string FiliacaoCidade { get; protected set; }
        public string FiliacaoUF { get; protected set; }
        public string FiliacaoCep { get; protected set; }
        #endregion

        /// <summary>
        /// FiscalNaturezaId is nullable, while DescontoPadrao is a plain decimal, so a missing
        /// discount reads as 0.
        /// </summary>
        public Guid? FiscalNaturezaId { get; protected set; }
        public decimal DescontoPadrao { get; protected set; }

        /// <summary>
        /// Neither list has an initializer, so code reading them sees null unless a caller assigned
        /// a list.
        /// </summary>
        public List<AutorizadoCommand> Autorizados { get; set; }
        public List<ReferenciaComercialCommand> ReferenciasComerciais { get; set; }

        /// <summary>
        /// The constructor is empty; derived constructors assign the properties directly after it
        /// runs.
        /// </summary>
        protected BaseClienteCommand() { }
    }
}
