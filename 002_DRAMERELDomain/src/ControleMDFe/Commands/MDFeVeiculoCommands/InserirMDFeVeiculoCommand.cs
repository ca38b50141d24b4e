/*
 * Carries the fields needed to create a vehicle record: plate, state, registration, weight and
 * capacities, owner details and three enum classifications. The constructor copies every argument
 * into a private-set property without checks, so null strings and zero or negative decimals pass
 * through unchanged.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleMDFe.Enums;
using System;

namespace DRAMEREL.Domain.ControleMDFe.Commands.MDFeVeiculoCommands
{
    public class InserirMDFeVeiculoCommand : Command
    {
        public InserirMDFeVeiculoCommand(Guid id, string placa, string uF, string renavam, decimal tara, decimal capacidadeKg, decimal capacidadeM3,
            string proprietarioCpfCnpj, string proprietarioRNTRC, string proprietarioNome, string proprietarioIE, string proprietarioUF,
            ETipoProprietarioPossuidor tipoProprietarioPossuidor, ETipoRodado tipoRodado, ETipoCarroceria tipoCarroceria)
        {
            // The Id comes from the caller, because the command does not generate one.
            Id = id;
            Placa = placa;
            UF = uF;
            Renavam = renavam;
            Tara = tara;
            CapacidadeKg = capacidadeKg;
            CapacidadeM3 = capacidadeM3;
            // The owner document travels as a plain string. MDFeVeiculoCommandHandler wraps it in
            // a CPFCNPJ value object when it builds the entity.
            ProprietarioCpfCnpj = proprietarioCpfCnpj;
            ProprietarioRNTRC = proprietarioRNTRC;
            ProprietarioNome = proprietarioNome;
            ProprietarioIE = proprietarioIE;
            ProprietarioUF = proprietarioUF;
            TipoProprietarioPossuidor = tipoProprietarioPossuidor;
            TipoRodado = tipoRodado;
            TipoCarroceria = tipoCarroceria;
        }

        public Guid Id { get; private set; }
        public string Placa { get; private set; }
        public string UF { get; private set; }
        public string Renavam { get; private set; }
        /// <summary>
        /// Tara, CapacidadeKg and CapacidadeM3 are independent decimals, and nothing here enforces
        /// any relation between them.
        /// </summary>
        public decimal Tara { get; private set; }
        public decimal CapacidadeKg { get; private set; }
        public decimal CapacidadeM3 { get; private set; }
        public string ProprietarioCpfCnpj { get; private set; }
        public string ProprietarioRNTRC { get; private set; }
        public string ProprietarioNome { get; private set; }
        public string ProprietarioIE { get; private set; }
        public string ProprietarioUF { get; private set; }
        public ETipoProprietarioPossuidor TipoProprietarioPossuidor { get; private set; }
        public ETipoRodado TipoRodado { get; private set; }
        public ETipoCarroceria TipoCarroceria { get; private set; }
    }
}
