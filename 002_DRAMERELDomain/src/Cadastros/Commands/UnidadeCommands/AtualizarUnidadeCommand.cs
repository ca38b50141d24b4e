/*
 * Update message for a unit. The constructor fills the protected setters of BaseUnidadeCommand,
 * and Id serves as the unit's abbreviation.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands
{
    public class AtualizarUnidadeCommand : BaseUnidadeCommand
    {
        public AtualizarUnidadeCommand(string id, string descricao,decimal fracaoUnitaria)
        {
            Id = id;
            Descricao = descricao;
            FracaoUnitaria = fracaoUnitaria;
        }
    }
}
