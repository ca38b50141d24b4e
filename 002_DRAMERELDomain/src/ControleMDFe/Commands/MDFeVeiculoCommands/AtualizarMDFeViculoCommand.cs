/*
 * Carries the data for updating a vehicle record, with exactly the fields of the insert command,
 * by deriving from that command and forwarding every argument to its constructor. Because it is an
 * InserirMDFeVeiculoCommand, any code typed against the insert command also accepts it.
 */
using DRAMEREL.Domain.ControleMDFe.Enums;
using System;

namespace DRAMEREL.Domain.ControleMDFe.Commands.MDFeVeiculoCommands
{
    public class AtualizarMDFeViculoCommand : InserirMDFeVeiculoCommand
    {
        public AtualizarMDFeViculoCommand(Guid id, string placa, string uF, string renavam, decimal tara,
            decimal capacidadeKg, decimal capacidadeM3, string proprietarioCpfCnpj, string proprietarioRNTRC, string proprietarioNome, string proprietarioIE, string proprietarioUF,
            ETipoProprietarioPossuidor tipoProprietarioPossuidor, ETipoRodado tipoRodado, ETipoCarroceria tipoCarroceria)
            :base(id, placa, uF, renavam, tara, capacidadeKg, capacidadeM3, proprietarioCpfCnpj, proprietarioRNTRC, proprietarioNome, proprietarioIE, proprietarioUF, tipoProprietarioPossuidor, tipoRodado, tipoCarroceria)
        {
        }
    }
}
