/*
 * A settable row model for one cash movement that keeps the signed amount in a private field and
 * exposes derived forms of it. Valor gives the absolute amount, TipoOperacao gives "D" for a
 * negative amount and "C" otherwise, and ValorOriginal keeps the sign. The derived properties have
 * empty private setters, so assigning to them has no effect.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.Caixa
{
    public class CaixaValorViewCommand
    {
        /// <summary>
        /// Signed amount. For example, -50 gives Valor 50, TipoOperacao "D" and ValorOriginal -50.
        /// Zero counts as "C".
        /// </summary>
        decimal _valor;

        public bool Marca { get; set; }
        public Guid LancamentoId { get; set; }
        public Guid FinanceiroId { get; set; }

        public Guid? BancoContaId { get; set; }
        public Guid? VendaId { get; set; }
        public Guid? ClienteId { get; set; }
        public Guid? FornecedorId { get; set; }
        public Guid PessoaId { get; set; }
        public string Historico { get; set; }
        public DateTime DataLancamento { get; set; }
        public Guid GrupoId { get; set; }
        public string NomeGrupo { get; set; }
        public string Observacao { get; set; }

        public EEspecieConta ContaEspecie { get; set; }
        public EEspecieValor ValorEspecie { get; set; }

        public string ValorEspecieString
        {
            get {

                // A row with a bank account reports the Deposito code whatever ValorEspecie holds.
                // Otherwise it reports ValorEspecie's numeric value, both as text.
                if(BancoContaId != null)
                    return ((int)EEspecieValor.Deposito).ToString();
                else
                    return ((int)ValorEspecie).ToString();
            }
            private set { }
        }

        public decimal Valor {
            get
            {
                return Math.Abs(_valor);
            }
            set
            {
                _valor = value;
            }
        }

        public string TipoOperacao {
            get
            {
                if (_valor < 0)
                    return "D";
                else
                    return "C";
            }
            private set { }
        }

        public decimal ValorOriginal { get { return _valor; } private set { } }

    }
}
