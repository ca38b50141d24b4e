/*
 * Turns a sale view model into an insert-sale command, first completing or checking its payments.
 * Marketplace sales get one term payment due today for the net total. Sales with no payments get a
 * cash payment, unless they have products and a nonzero total. Underpaid or over-term sales raise
 * domain notifications on the bus, but the command is still built and returned. Items, the
 * delivery address and the financial values are then copied onto the command, and card payments
 * are first given their acquirer from the repository.
 */
using System;
using System.Linq;
using AutoMapper;
using DRAMEREL.ApplicationService.Services.Valores;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.ApplicationService.AutoMapper
{
    /// <summary>
    /// Mapper para venda
    /// </summary>
    public static class VendaMapper
    {
        /// <summary>
        /// Converter model para command
        /// </summary>
        public static InserirVendaCommand CommandFromViewModel(IBus _bus, IAdquirenteRepository _adquirenteRepository, IMapper _mapper, VendaViewModel venda)
        {
            var command = _mapper.Map<InserirVendaCommand>(venda);
            // The prescription is mapped on its own onto the command.
            command.ReceitaOptica = _mapper.Map<VendaReceitaCommand>(venda.ReceitaOptica);
            if (venda.MarketPlaceId != null)
            {
                // The marketplace branch calls LimparPagamentos before adding its own payment, so
                // the checks further down see the term payment built here.
                venda.LimparPagamentos();
                var pagamento = new PagamentoViewModel(ETipoPagamento.Prazo)
                {
                    FinanceiroValorId = Guid.NewGuid(),
                    Valor = venda.TotalLiquido
                };
                // Example: a net total of 250 gives one term payment of 250, numbered 1/1, with a
                // single installment of 250 due today.
                pagamento.Prazo.Numero = "1/1";
                pagamento.Prazo.DataVencimento = DateTime.Today;
                // The financial values are built from the installments, so the one installment is listed.
                pagamento.Prazo.Parcelas.Add(new PagamentoPrazoParcelaViewModel { DataVencimento = pagamento.Prazo.DataVencimento, Valor = pagamento.Valor });
                venda.AdicionarPagamento(pagamento);
            }
            else if (venda.Pagamentos.Count == 0)
            {
                // Example: a sale with no products, or with a net total of 0, falls to the else
                // branch and gets a cash payment equal to the net total.
                if (venda.Produtos.Count > 0 && venda.TotalLiquido != decimal.Zero)
                {
                    _bus.RaiseEvent(new DomainNotification("Pagamentos", "Informe o pagamento para a venda."));
                }
                else
                {
                    venda.AdicionarPagamento(new PagamentoViewModel(ETipoPagamento.Dinheiro)
                    {
                        FinanceiroValorId = Guid.NewGuid(),
                        Valor = venda.TotalLiquido
                    });
                }
            }
            else if (venda.TotalPagamento < venda.TotalLiquido)
            {
                // Example: payments of 80 against a net total of 100 raise this notice, while
                // payments above the total are not flagged here.
                _bus.RaiseEvent(new DomainNotification("Pagamentos", "O valor informado de pagamentos é menor que o valor da venda."));
            }
            // Term payments are summed across all payments, including any added above, and
            // compared with the net total.
            var valorPrazo =
                venda.Pagamentos.Where(x => x.TipoPagamento == ETipoPagamento.Prazo).Sum(x => x.Valor);
            if (valorPrazo != decimal.Zero && venda.TotalLiquido < valorPrazo)
            {
                _bus.RaiseEvent(new DomainNotification("Pagamentos", "O valor informado a prazo não pode ser maior que o valor da venda."));
            }
            foreach (var item in venda.Produtos)
            {
                // Each item gets a fresh id and is linked to the sale through command.Id, which
                // comes from the mapping at the top.
                command.AdicionarProduto(new VendaItemCommand(Guid.NewGuid(), item.ProdutoId, command.Id,
                    item.FuncionarioId, item.Quantidade, item.Preco, item.TotalBruto, item.TotalDesconto,
                    item.TotalAcrescimo, item.TotalLiquido, item.Tributo, item.IcmsAliquota, item.PisCofinsCst,
                    item.ComandaId, item.ComandaItemId, item.PrecoCusto, item.Observacao, item.FatorEstoqueUnitario));
            }
            var cartaoPagamentos =
                venda.Pagamentos.Where(x => x.TipoPagamento == ETipoPagamento.CartaoPos || x.TipoPagamento == ETipoPagamento.CartaoTef);
            if (cartaoPagamentos != null)
            {
                foreach (var pagamento in cartaoPagamentos)
                {
                    // The acquirer is written onto the view model's card, so it must be set before
                    // the financial values are built from these same payments.
                    pagamento.Cartao.Adquirente = _mapper.Map<AdquirenteViewModel>(_adquirenteRepository.RecuperarAdquirentePorMeioId(pagamento.Cartao.AdquirenteMeioId));
                }
            }
            if (venda.Entrega != null)
                command.EnderecoEntrega = MapperEnderecoEntregaCommand(venda.Entrega);
            // This runs after every payment change above, so the financial values include added
            // payments and looked-up acquirers.
            command.AdicionarFinanceiroValor(FinanceiroFactory.PagamentoViewModelToFinanceiroValorCommand(venda.Pagamentos));
            return command;
        }

        /// <summary>
        /// Converter viewmodel para command
        /// </summary>
        public static VendaEntregaCommand MapperEnderecoEntregaCommand(VendaEntregaViewModel entrega)
        {
            return new VendaEntregaCommand(entrega.Logradouro, entrega.Numero, entrega.Complemento, entrega.Bairro,
                entrega.CidadeId, entrega.Cep, entrega.ValorEntrega, entrega.Telefone, entrega.Observacao);
        }
    }
}
