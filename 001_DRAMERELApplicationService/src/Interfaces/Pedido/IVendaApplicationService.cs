using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.Pedido;

/// <summary>
/// Sales and pre-sales. Covers completion, transfer between branches, release from rejections,
/// deliveries, slips and reports.
/// </summary>
public interface IVendaApplicationService
{
    void Inserir(VendaViewModel venda);
    /// <summary>
    /// Stores a pre-sale, which is listed later by PrevendasPendentesPorEmpresaId.
    /// </summary>
    void InserirPrevenda(VendaViewModel preVenda);
    /// <summary>
    /// First step of completing a sale. It returns the data that Efetivar takes back.
    /// </summary>
    VendaEfetivacaoViewModel IniciarEfetivacao(Guid vendaId);
    /// <summary>
    /// Second step of completion. It takes the view model that IniciarEfetivacao returned.
    /// </summary>
    void Efetivar(VendaEfetivacaoViewModel efetivacao);
    List<RelatorioVendaViewModel> VendasPorClienteId(Guid clienteId, byte empresaId);
    List<VendaRealizadaViewCommand> VendasRealizadasCaixa(Guid guid);
    /// <summary>
    /// Moves the sale to the company given by empresaId.
    /// </summary>
    void TransferirVendaOutraFilial(Guid vendaId, byte empresaId);
    List<RelatorioVendaViewModel> RelatorioVendasRealizadas(ProdutosVendidosFiltroViewModel filtro);
    List<VendaRealizadaViewCommand> PrevendasPendentesPorEmpresaId(byte empresaId);
    VendaVisualizaViewModel VisualizarVenda(Guid vendaId);

    /// <summary>
    /// Método utilizado para recuperar os produtos e valores da venda
    /// </summary>
    /// <param name="vendaId"></param>
    /// <returns></returns>
    List<VendaItemViewModel> ProdutosVendaId(Guid vendaId);

    /// <summary>
    /// Recuperar dados da venda para impressão em modelo de layout
    /// </summary>
    /// <param name="vendaId"></param>
    /// <returns></returns>
    VendaImpressaoViewModel ImpressaoVenda(Guid vendaId);

    /// <summary>
    /// Returns the customer's last delivery address, to prefill a new delivery.
    /// </summary>
    VendaEntregaViewModel UltimoEnderecoEntregaCliente(Guid clienteId);

    /// <summary>
    /// Eliminar uma venda com base no identificador
    /// </summary>
    /// <param name="vendaId"></param>
    void Eliminar(Guid vendaId);

    /// <summary>
    /// Método utilizado para liberar a venda de alguma rejeição com base nos parametros
    /// </summary>
    /// <param name="liberacao"></param>
    bool VendaLiberacao(VendaLiberacaoViewModel liberacao);

    /// <summary>
    /// Método utilizado para trocar o cliente da venda
    /// </summary>
    /// <param name="trocarCliente"></param>
    void TrocarClienteVenda(TrocarClienteVendaViewModel trocarCliente);
    /// <summary>
    /// Edits a sale that already exists. Inserir is the call that creates one.
    /// </summary>
    void EditarVenda(VendaViewModel venda);
    VendaViewModel RetornaVendaPorId(Guid id);
    List<VendaItemFichaViewModel> RecuperarFicharPorVendaId(Guid vendaId);
    /// <summary>
    /// Generates slips for a sale. They are then read through RecuperarFicharPorVendaId.
    /// </summary>
    void GerarFichasPorVendaId(Guid vendaId);
    List<VendaItemHistoricoViewModel> VendasItensPorClienteId(Guid clienteId, byte empresaId);
    void InserirEntregaVenda(Guid vendaId, VendaEntregaViewModel entrega);
    /// <summary>
    /// Removes the delivery attached to a sale. Only the sale id is needed.
    /// </summary>
    void RemoverEntregaVenda(Guid vendaId);
}
