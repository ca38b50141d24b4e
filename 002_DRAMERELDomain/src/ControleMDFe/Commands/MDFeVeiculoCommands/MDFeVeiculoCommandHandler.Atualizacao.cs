/*
 * Updates and deletes MDF-e vehicles. Each handler changes the repository, then commits, and rolls
 * back when the commit reports failure. The update first rebuilds and validates the entity and
 * stops with notifications when it is invalid.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleMDFe.Entities;

namespace DRAMEREL.Domain.ControleMDFe.Commands.MDFeVeiculoCommands
{
    public partial class MDFeVeiculoCommandHandler
    {
        /// <summary>
        /// Rebuilds the vehicle from the message under the same Id and replaces the stored row.
        /// </summary>
        public void Handle(AtualizarMDFeViculoCommand message)
        {
            // The owner's document text is wrapped in a CPFCNPJ value object before the entity is
            // built.
            var mDFeVeiculo = new MDFeVeiculo(message.Id, message.Placa, message.UF, message.Renavam, message.Tara, message.CapacidadeKg, message.CapacidadeM3,
                new CPFCNPJ(message.ProprietarioCpfCnpj), message.ProprietarioRNTRC, message.ProprietarioNome, message.ProprietarioIE, message.ProprietarioUF,
                 message.TipoProprietarioPossuidor, message.TipoRodado, message.TipoCarroceria);

            // An invalid vehicle never reaches the repository, so in that case nothing is
            // committed or rolled back.
            if (!mDFeVeiculo.EhValido())
            {
                NotificarValidacoesErro(mDFeVeiculo.ValidationResult);
                return;
            }

            _mdfeVeiculoRepository.Atualizar(mDFeVeiculo);

            // A false result from Commit falls through to Rollback, which discards the pending
            // change.
            if (Commit())
                return;

            Rollback();
        }

        /// <summary>
        /// Deletion goes by Id alone, with no validation step.
        /// </summary>
        public void Handle(EliminarMDFeVeiculoCommand message)
        {
            _mdfeVeiculoRepository.Eliminar(message.Id);

            if (Commit())
                return;

            Rollback();
        }
    }
}
