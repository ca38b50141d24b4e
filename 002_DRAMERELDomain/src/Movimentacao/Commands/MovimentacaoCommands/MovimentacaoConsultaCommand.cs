/*
 * Result row for a movement listing: movement id, entry date, user and group names, note,
 * operation and total. Every property is settable so the row can be filled from a query.
 */
using System;
using System.Linq.Expressions;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;

namespace DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands
{
    public class MovimentacaoConsultaCommand
    {
        public Guid MovimentacaoId { get; set; }
        public DateTime DataLancamento { get; set; }
        public string UsuarioNome { get; set; }
        public string NomeGrupo { get; set; }
        public string Observacao { get; set; }
        public EFiscalTipoOperacao Operacao { get; set; }
        public decimal Total { get; set; }
    }
}
