/*
 * The abstract base for commands that describe a financial posting. It holds the posting's id,
 * company, posting and person ids, date, history text, ETipoConta, document and its list of value
 * lines.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public abstract class BaseFinanceiroCommand : Command
    {
        public Guid Id { get; protected set; }
        public byte EmpresaId { get; protected set; }
        public Guid LancamentoId { get; protected set; }
        public Guid PessoaId { get; protected set; }
        public DateTime DataLancamento { get; protected set; }
        public string Historico { get; protected set; }
        public ETipoConta Conta { get; protected set; }
        public string Documento { get; protected set; }
        public List<BaseFinanceiroValorCommand> Valores { get; protected set; }

        #region [ CONSTRUCTOR ]
        /// <summary>
        /// The constructor is empty and every setter is protected, so each derived command must
        /// fill these fields itself. Valores stays null until one does.
        /// </summary>
        protected BaseFinanceiroCommand()
        {

        }
        #endregion [ CONSTRUCTOR ]
    }
}
