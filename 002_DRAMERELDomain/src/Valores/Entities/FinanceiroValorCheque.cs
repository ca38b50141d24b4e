/*
 * Holds the cheque data behind a FinanceiroValor and the cash session it belongs to. Baixar
 * settles the cheque by changing three things together: its status, the linked value's balance,
 * which drops to zero, and a new transfer record tied to the posting. Devolver and
 * AtualizarCaixaAberturaId each change only their own field.
 */
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Validacao;
using DRAMEREL.Domain.Valores.Enums;
using Include.Core.Enums;
using Include.Core.Helper;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Entities
{
    public class FinanceiroValorCheque : EntityValidacao
    {
        protected FinanceiroValorCheque()
        {

        }

        public FinanceiroValorCheque(Guid financeiroValorId, string banco, string numero, string emitente,
            CPFCNPJ cpf, bool devolvido, EStatusCheque status, Guid caixaAberturaId)
        {
            FinanceiroValorId = financeiroValorId;
            // Banco and Numero pass through FormataTexto before being stored, with widths 3 and
            // 10, right alignment and "0" as the fill character.
            Banco = banco.FormataTexto(3, EAlinhamentoTexto.Direita, "0");
            Numero = numero.FormataTexto(10, EAlinhamentoTexto.Direita, "0");
            Emitente = emitente;
            Cpf = cpf;
            Devolvido = devolvido;
            Status = status;
            CaixaAberturaId = caixaAberturaId;
        }

        public Guid FinanceiroValorId { get; private set; }
        public string Banco { get; private set; }
        public string Numero { get; private set; }
        public string Emitente { get; private set; }
        public CPFCNPJ Cpf { get; private set; }
        public bool Devolvido { get; private set; }
        public EStatusCheque Status { get; private set; }
        public Guid CaixaAberturaId { get; private set; }

        public virtual FinanceiroValor FinanceiroValor { get; set; }
        public virtual CaixaAbertura CaixaAbertura { get; set; }

        /// <summary>
        /// Moves the cheque to another cash session; no other field changes.
        /// </summary>
        public void AtualizarCaixaAberturaId(Guid caixaAberturaId)
        {
            CaixaAberturaId = caixaAberturaId;
        }

        public virtual ICollection<FinanceiroValorChequeTransferencia> FinanceiroValorChequeTransferencias { get; set; }

        /// <summary>
        /// Always valid; no rule here checks the bank, number or issuer.
        /// </summary>
        public override bool EhValido() => true;

        /// <summary>
        /// Marks the cheque as returned by the bank; its status is left as it was.
        /// </summary>
        public void Devolver()
        {
            Devolvido = true;
        }

        public void Baixar(Guid lancamentoId)
        {
            Status = EStatusCheque.Baixado;

            // FinanceiroValor must be loaded, because it is dereferenced. Its balance is zeroed
            // without any flow being recorded.
            FinanceiroValor.ZerarSaldo();

            // No constructor creates this collection, so it is created here on first use.
            FinanceiroValorChequeTransferencias ??= [];

            // The transfer's FinanceiroValorChequeId is filled with this cheque's
            // FinanceiroValorId. Each call adds another record, so settling twice leaves two
            // transfers.
            FinanceiroValorChequeTransferencias.Add(new FinanceiroValorChequeTransferencia(Guid.NewGuid(), lancamentoId, FinanceiroValorId));
        }
    }
}
