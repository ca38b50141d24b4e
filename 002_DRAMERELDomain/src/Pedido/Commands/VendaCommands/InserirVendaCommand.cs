/*
 * Concrete sale insert command built on BaseVendaBaseCommand. The constructor fills every shared
 * field and starts an empty item list, and small methods then adjust flags and links before the
 * command is used. Veiculo and Valores are not set here, so they stay null unless assigned.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.VendaCommands
{
    public class InserirVendaCommand : BaseVendaBaseCommand
    {
        public InserirVendaCommand(Guid id, Guid lancamentoId, Guid funcionarioId, Guid clienteId, CPFCNPJ cpfCnpj,
            decimal totalProdutos, decimal totalDesconto, decimal totalAcrescimo, decimal totalLiquido, string cupom, string observacao,
            Guid? marketPlaceId, int numeroNotaMarketPlace, decimal freteMarketPlace, bool prevenda, 
            Guid? orcamentoId, bool processarEstoque)
        {
            Id = id;
            LancamentoId = lancamentoId;
            FuncionarioId = funcionarioId;
            ClienteId = clienteId;
            CpfCnpj = cpfCnpj;
            TotalProdutos = totalProdutos;
            TotalDesconto = totalDesconto;
            TotalAcrescimo = totalAcrescimo;
            TotalLiquido = totalLiquido;
            Cupom = cupom;
            Observacao = observacao;
            MarketPlaceId = marketPlaceId;
            NumeroNotaMarketPlace = numeroNotaMarketPlace;
            FreteMarketPlace = freteMarketPlace;
            Prevenda = prevenda;
            OrcamentoId = orcamentoId;
            // Itens starts empty so that AdicionarProduto in the base class can append without a
            // null check.
            Itens = new List<VendaItemCommand>();
            ProcessarEstoque = processarEstoque;
        }

        public bool ProcessarEstoque { get; private set; }
        /// <summary>
        /// Only MarcarOS sets OS, and it is separate from the base OrdemServico flag;
        /// AlterarParaOrdemServico does not touch it.
        /// </summary>
        public bool OS { get; private set; }
        public VendaDralenixCommand VendaDralenix { get; private set; }
        public VendaReceitaCommand? ReceitaOptica { get; set; }
        public VendaEntregaCommand EnderecoEntrega { get; set; }

        public void VincularVendaDralenix(VendaDralenixCommand vendaDralenix)
        {
            VendaDralenix = vendaDralenix;
        }

        /// <summary>
        /// Each of these methods moves a flag only one way. None of them sets Prevenda, OS or
        /// OrdemServico back to false, or ProcessarEstoque back to true.
        /// </summary>
        public void MarcarOS()
        {
            OS = true;
        }

        public void AlterarParaPreVenda()
        {
            Prevenda = true;
        }

        /// <summary>
        /// Overwrites the LancamentoId given to the constructor; the last call wins.
        /// </summary>
        public void InserirLancamentoId(Guid lancamentoId)
        {
            LancamentoId = lancamentoId;
        }

        public void DesativarProcessarEstoque()
        {
            ProcessarEstoque = false;
        }

        /// <summary>
        /// Sets both flags, so a sale marked OrdemServico is always Prevenda as well.
        /// </summary>
        public void AlterarParaOrdemServico()
        {
            Prevenda = true;
            OrdemServico = true;
        }
    }
}
