/*
 * Records one submission batch tied to a Lancamento: how many items were sent, how many came back
 * and the web service transaction identifier. ImendesEnvioProduto rows point back to the batch by
 * its id. EhValido accepts every instance without running any checks.
 */
using System;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.Domain.GestorTributario.Entities
{
    public class ImendesEnvio : Entity
    {
        public ImendesEnvio(Guid id, Guid lancamentoId, int quantidadeEnvio, int quantidadeRetorno, string transacaoWebService)
        {
            Id = id;
            LancamentoId = lancamentoId;
            QuantidadeEnvio = quantidadeEnvio;
            QuantidadeRetorno = quantidadeRetorno;
            TransacaoWebService = transacaoWebService;

            // Created empty rather than left null, so products can be added right after
            // construction.
            ImendesEnvioProdutos = new List<ImendesEnvioProduto>();
        }

        // Atributos
        public Guid LancamentoId { get; private set; }
        public int QuantidadeEnvio { get; private set; }
        public int QuantidadeRetorno { get; private set; }
        public string TransacaoWebService { get; private set; }

        public virtual Lancamento Lancamento { get; set; }

        public virtual ICollection<ImendesEnvioProduto> ImendesEnvioProdutos { get; set; }

        public override bool EhValido()
        {
            return true;
        }

    }
}
