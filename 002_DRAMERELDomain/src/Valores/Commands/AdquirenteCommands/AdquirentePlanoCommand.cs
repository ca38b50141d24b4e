/*
 * Plain data holder, not derived from Command, describing one acquirer plan by card type,
 * installment count and commission.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AdquirentePlanoCommand
    {
        public AdquirentePlanoCommand(Guid id, ETipoCartao tipoCartao, byte parcelas, decimal comissao)
        {
            Id = id;
            TipoCartao = tipoCartao;
            Parcelas = parcelas;
            Comissao = comissao;
        }

        public Guid Id { get; private set; }
        public ETipoCartao TipoCartao { get; private set; }
        /// <summary>
        /// Stored as a byte, so the installment count ranges from 0 to 255.
        /// </summary>
        public byte Parcelas { get; private set; }
        public decimal Comissao { get; private set; }
    }
}
