/*
 * Request carrying person, account group, posting date, history, document, amount and a Cofre
 * flag, all fixed at construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class InserirSangriaCommand : Command
    {
        public InserirSangriaCommand(Guid pessoaId, Guid contaGrupoId, DateTime dataLancamento, string historico, string documento, decimal valor, bool cofre)
        {
            PessoaId = pessoaId;
            ContaGrupoId = contaGrupoId;
            DataLancamento = dataLancamento;
            Historico = historico;
            Documento = documento;
            // The amount is stored as given; no sign or range is enforced here.
            Valor = valor;
            Cofre = cofre;
        }

        public Guid PessoaId { get; private set; }
        public Guid ContaGrupoId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public string Historico { get; private set; }
        public string Documento { get; private set; }
        public decimal Valor { get; private set; }
        public bool Cofre { get; private set; }
    }
}
