/*
 * Carries the id, company and description of a new register. The handler uses the id as given
 * rather than generating one.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.CaixaDiario.Commands
{
    public class InserirCaixaCommand : Command
    {
        public InserirCaixaCommand(Guid id, byte empresaId, string descricao)
        {
            Id = id;
            EmpresaId = empresaId;
            Descricao = descricao;
        }

        public Guid Id { get; private set; }
        public byte EmpresaId { get; private set; }
        public string Descricao { get; private set; }
    }
}
