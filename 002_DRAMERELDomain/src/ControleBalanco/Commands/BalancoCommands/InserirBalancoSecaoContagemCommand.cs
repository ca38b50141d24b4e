/*
 * Command to record one count within a Balanco section, carrying the new id, the section id, the
 * employee doing the count and the count number.
 */
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleBalanco.Commands.BalancoCommands
{
    public class InserirBalancoSecaoContagemCommand : Command
    {
        public InserirBalancoSecaoContagemCommand(Guid id, Guid balancoSecaoId, Guid funcionarioId, int numeroContagem)
        {
            Id = id;
            BalancoSecaoId = balancoSecaoId;
            FuncionarioId = funcionarioId;
            NumeroContagem = numeroContagem;
        }

        public Guid Id { get; private set; }
        public Guid BalancoSecaoId { get; private set; }
        public Guid FuncionarioId { get; private set; }
        public int NumeroContagem { get; private set; }
    }
}
