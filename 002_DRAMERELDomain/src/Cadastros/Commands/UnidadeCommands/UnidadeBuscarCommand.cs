/*
 * Holds search criteria made of an id and a description. Unlike the other unit messages, it does
 * not derive from Command.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands
{
    public class UnidadeBuscarCommand
    {
        public UnidadeBuscarCommand(string id, string descricao)
        {
            Id = id;
            Descricao = descricao;
        }

        public string Id { get; private set; }
        public string Descricao { get; private set; }
    }
}
