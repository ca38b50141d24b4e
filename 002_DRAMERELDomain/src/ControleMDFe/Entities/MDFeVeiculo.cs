/*
 * Represents a vehicle record with plate, state, registration, weight and capacities, owner
 * details and three enum classifications. It derives from Entity and receives its Id in the
 * constructor alongside every other value, and all of these have private setters afterwards.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleMDFe.Enums;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.ControleMDFe.Entities
{
    public class MDFeVeiculo : Entity
    {
        /// <summary>
        /// Protected, so outside code must go through the full constructor.
        /// </summary>
        protected MDFeVeiculo() { }

        /// <summary>
        /// No argument is checked, so null strings and zero or negative decimals are stored as
        /// passed.
        /// </summary>
        public MDFeVeiculo(Guid id, string placa, string uF, string renavam, decimal tara, decimal capacidadeKg,
            decimal capacidadeM3, CPFCNPJ proprietarioCpfCnpj, string proprietarioRNTRC, string proprietarioNome, string proprietarioIE, string proprietarioUF,
            ETipoProprietarioPossuidor tipoProprietarioPossuidor, ETipoRodado tipoRodado, ETipoCarroceria tipoCarroceria)
        {
            Id = id;
            Placa = placa;
            UF = uF;
            Renavam = renavam;
            Tara = tara;
            CapacidadeKg = capacidadeKg;
            CapacidadeM3 = capacidadeM3;
            // The owner document arrives already wrapped in CPFCNPJ. The insert handler builds
            // that object from the command's string.
            ProprietarioCpfCnpj = proprietarioCpfCnpj;
            ProprietarioRNTRC = proprietarioRNTRC;
            ProprietarioNome = proprietarioNome;
            ProprietarioIE = proprietarioIE;
            ProprietarioUF = proprietarioUF;
            TipoProprietarioPossuidor = tipoProprietarioPossuidor;
            TipoRodado = tipoRodado;
            TipoCarroceria = tipoCarroceria;
        }

        public string Placa { get; private set; }
        public string UF { get; private set; }
        public string Renavam { get; private set; }
        public decimal Tara { get; private set; }
        public decimal CapacidadeKg { get; private set; }
        public decimal CapacidadeM3 { get; private set; }
        public CPFCNPJ ProprietarioCpfCnpj { get; private set; }
        public string ProprietarioRNTRC { get; private set; }
        public string ProprietarioNome { get; private set; }
        public string ProprietarioIE { get; private set; }
        public string ProprietarioUF { get; private set; }
        public ETipoProprietarioPossuidor TipoProprietarioPossuidor { get; private set; }
        public ETipoRodado TipoRodado { get; private set; }
        public ETipoCarroceria TipoCarroceria { get; private set; }
    }
}
