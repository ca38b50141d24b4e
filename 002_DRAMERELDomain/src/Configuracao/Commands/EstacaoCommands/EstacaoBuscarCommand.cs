/*
 * Plain pair of station id and name, not derived from Command, with both values fixed at
 * construction.
 */
using System;

namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public class EstacaoBuscarCommand
    {
        public EstacaoBuscarCommand(Guid id, string nomeEstacao)
        {
            Id = id;
            NomeEstacao = nomeEstacao;
        }

        public Guid Id { get; private set; }

        public string NomeEstacao { get; private set; }
    }
}
