/*
 * Carries a sales plan's header and its instalments to PlanoVendaCommandHandler, which builds a
 * PlanoVenda from the header fields; the update command reuses this constructor through
 * inheritance.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Enums;

namespace DRAMEREL.Domain.Pedido.Commands.PlanoVendaCommands
{
    /// <summary>
    /// Creates a sales plan with its installments; the fields follow the PlanoVenda entity.
    /// </summary>
    public class InserirPlanoVendaCommand : Command
    {
        public InserirPlanoVendaCommand(Guid id, string descricao, EEspecieValor especieValor, decimal valorMinimo)
        {
            Id = id;
            Descricao = descricao;
            EspecieValor = especieValor;
            ValorMinimo = valorMinimo;
        }

        public Guid Id { get; private set; }
        public string Descricao { get; private set; }
        public EEspecieValor EspecieValor { get; private set; }
        public decimal ValorMinimo { get; private set; }
        /// <summary>
        /// The handler inserts one PlanoVendaParcela per entry under this command's Id; on update,
        /// stored instalments whose ids do not appear here are deleted.
        /// </summary>
        public List<PlanoVendaParcelaCommand> Parcelas { get; private set; }
    }
}
