/*
 * Shared data for the acquirer insert and update commands, with all three child lists created
 * empty in the constructor. Plans are a public, settable list. Means and brands sit in protected
 * lists that can only be added to through AdicionarMeios and AdicionarBandeira and are exposed as
 * read-only views.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class BaseAdquirenteCommand : Command
    {
        public BaseAdquirenteCommand()
        {
            Planos = new List<AdquirentePlanoCommand>();
            _meios = new List<AdquirenteMeioCommand>();
            _bandeiras = new List<AdquirenteBandeiraCommand>();
        }

        public Guid Id { get; protected set; }
        public Guid FornecedorId { get; protected set; }
        public string Identificacao { get; protected set; }
        public string NomeRede { get; protected set; }
        public int PrazoRecebimentoDebito { get; protected set; }
        public int PrazoRecebimentoCredito { get; protected set; }
        public bool DetalharBandeiraFechamentoCaixa { get; protected set; }
        public List<AdquirentePlanoCommand> Planos { get; set; }

        protected List<AdquirenteMeioCommand> _meios { get; set; }
        /// <summary>
        /// AsReadOnly wraps _meios without copying it, so later additions show through; the empty
        /// setter discards any value assigned.
        /// </summary>
        public IReadOnlyCollection<AdquirenteMeioCommand> Meios { get { return _meios.AsReadOnly(); } protected set { } }
        /// <summary>
        /// List.AddRange throws if the argument is null.
        /// </summary>
        public void AdicionarMeios(IList<AdquirenteMeioCommand> meio) => _meios.AddRange(meio);

        protected List<AdquirenteBandeiraCommand> _bandeiras { get; set; }
        public IReadOnlyCollection<AdquirenteBandeiraCommand> Bandeiras { get { return _bandeiras.AsReadOnly(); } protected set { } }
        public void AdicionarBandeira(AdquirenteBandeiraCommand bandeira) => _bandeiras.Add(bandeira);
    }
}
