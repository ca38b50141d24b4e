/*
 * Holds a byte id and an identification string that cannot change after construction. Unlike the
 * other company commands shown, it does not derive from Command.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class EmpresaBuscarCommand
    {
        public EmpresaBuscarCommand(byte id, string identificacao)
        {
            Id = id;
            Identificacao = identificacao;
        }

        public byte Id { get; private set; }
        public string Identificacao { get; private set; }
    }
}
