/*
 * Insert message for a unit. The handler rejects it with a notification when a unit with the same
 * Id already exists.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands
{
    public class InserirUnidadeCommand : BaseUnidadeCommand
    {
        public InserirUnidadeCommand(string id, string descricao,decimal fracaoUnitaria)
        {
            Id = id;
            Descricao = descricao;
            FracaoUnitaria = fracaoUnitaria;
        }
    }
}
