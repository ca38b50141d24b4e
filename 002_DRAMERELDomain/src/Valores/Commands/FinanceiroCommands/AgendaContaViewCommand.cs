/*
 * A flat, fully mutable shape for one row of the scheduled accounts list, holding ids, dates,
 * amounts and display texts.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands
{
    public class AgendaContaViewCommand
    {
        public Guid FinanceiroValorId { get; set; }
        public Guid LancamentoId { get; set; }
        public Guid PessoaId { get; set; }
        public Guid FinanceiroId { get; set; }
        public byte EmpresaId { get; set; }
        public Guid? FornecedorId { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public Guid ContaGrupoId { get; set; }
        public Guid? ClienteId { get; set; }
        public string Documento { get; set; }
        public string Numero { get; set; }
        /// <summary>
        /// Nome is the only property here with a private setter, and nothing in this class assigns
        /// it.
        /// </summary>
        public string Nome { get; private set; }
        public string NomeGrupo { get; set; }
        public string Historico { get; set; }
        public decimal Valor { get; set; }
        public decimal Saldo { get; set; }
        public decimal ValorBaixa { get; set; }
        /// <summary>
        /// TipoOperacao is plain text. BaixarFinanceiroVencimentoCommand treats exactly "D" as the
        /// value that negates a settlement's amounts.
        /// </summary>
        public string TipoOperacao { get; set; }
        public DateTime? DataOperacao { get; set; }
        public string Empresa { get; set; }
        public Guid? CompraId { get; set; }
        public bool Compra { get; set; }
        public bool DuplicataEntregue { get; set; }
        public decimal Juros { get; set; }
        public decimal Desconto { get; set; }
    }
}
