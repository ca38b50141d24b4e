/*
 * Holds one line of a product's history: the operation id, when and by whom the line was posted,
 * its text, its type and its quantity. The quantity is shown in either the Entrada or the Saida
 * column, depending on Operacao, so each line reports it in only one of them.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public class ProdutoHistoricoOperacaoCommand
    {
        /// <summary>
        /// Leaves every property at its default value; only derived classes can call this
        /// constructor.
        /// </summary>
        protected ProdutoHistoricoOperacaoCommand() { }

        public ProdutoHistoricoOperacaoCommand(Guid operacaoId, DateTime dataLancamento, string usuario, string historico,
                                        EProdutoHistoricoTipo tipo, EFiscalTipoOperacao operacao, decimal quantidade)
        {
            OperacaoId = operacaoId;
            DataLancamento = dataLancamento;
            Usuario = usuario;
            Historico = historico;
            Tipo = tipo;
            Operacao = operacao;
            Quantidade = quantidade;
        }

        public Guid OperacaoId { get; private set; }
        public DateTime DataLancamento { get; private set; }
        public string Historico { get; private set; }
        public string Usuario { get; private set; }
        public EProdutoHistoricoTipo Tipo { get; private set; }
        public EFiscalTipoOperacao Operacao { get; private set; }
        public decimal Quantidade { get; private set; }

        /// <summary>
        /// For example, Operacao Entrada with Quantidade 5 gives Entrada 5 and Saida 0, while any
        /// other operation with Quantidade 3 gives Entrada 0 and Saida 3.
        /// </summary>
        public decimal Entrada
        {
            get
            {
                if (Operacao == EFiscalTipoOperacao.Entrada) return Quantidade;
                else return 0;
            }
        }

        /// <summary>
        /// Every operation that is not Entrada counts as output, so any other EFiscalTipoOperacao
        /// member lands here as well.
        /// </summary>
        public decimal Saida
        {
            get
            {
                if (Operacao != EFiscalTipoOperacao.Entrada) return Quantidade;
                else return 0;
            }
        }
    }
}
