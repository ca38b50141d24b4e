/*
 * Carries a balance Id with new section and round counts; the values are fixed once built and are
 * not validated here.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands;

public class AlterarBalancoCommand : Command
{
    public AlterarBalancoCommand(Guid id, int quantidadeSecoes, int quantidadeContagens)
    {
        Id = id;
        QuantidadeSecoes = quantidadeSecoes;
        QuantidadeContagens = quantidadeContagens;
    }

    public Guid Id { get; private set; }
    public int QuantidadeSecoes { get; private set; }
    public int QuantidadeContagens { get; private set; }
}
