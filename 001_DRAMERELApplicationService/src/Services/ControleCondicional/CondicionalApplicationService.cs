/*
 * Turns conditional-operation requests into bus commands and serves its queries. Write methods
 * build commands from view models with AutoMapper and VendaMapper and send them without returning
 * anything. Read methods fetch from the conditional repository and map the results to lists of
 * CondicionalItemViewModel. Beyond the injected dependencies it holds no state, so its calls need
 * no set order.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.ControleCondicional;
using DRAMEREL.ApplicationService.ViewModels.ControleCondicional;
using DRAMEREL.Domain.ControleCondicional.Commands.CondicionalCommands;
using DRAMEREL.Domain.ControleCondicional.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.ApplicationService.Services.ControleCondicional;

public class CondicionalApplicationService : ICondicionalApplicationService
{
    private ICondicionalRepository _condicionalRepository;
    private IBus _bus;
    private IAdquirenteRepository _adquirenteRepository;
    private IDomainNotificationHandler<DomainNotification> _notifications;
    private IMapper _mapper;
        
    public CondicionalApplicationService(IAdquirenteRepository adquirenteRepository, ICondicionalRepository condicionalRepository, 
        IBus bus, IMapper mapper, IDomainNotificationHandler<DomainNotification> notifications)
    {
        _adquirenteRepository = adquirenteRepository;
        _condicionalRepository = condicionalRepository;
        _bus = bus;
        _mapper = mapper;
        _notifications = notifications;
    }
        
    /// <summary>
    /// Sends a reversal command for the conditional, with the second argument fixed to true.
    /// </summary>
    public void EstornarOperacao(Guid condicionalId)
    {
        _bus.SendCommand(new EstornoOperacaoCondicionalCommand(condicionalId, true));
    }

    public void IncluirOperacao(CondicionalViewModel condicional)
    {
        var _incluirOperacaoCondicionalCommand = RetornaOperacaoCondicionalCommand(condicional);
            
        // The remaining operation becomes its own command nested inside the main one, so a single
        // send carries both. The helper ignores OperacaoRestante, so only one level is nested.
        if (condicional.OperacaoRestante != null)
        {
            _incluirOperacaoCondicionalCommand.OperacaoRestante = RetornaOperacaoCondicionalCommand(condicional.OperacaoRestante);
        }
        _bus.SendCommand(_incluirOperacaoCondicionalCommand);
    }

    /// <summary>
    /// Maps the view model to the command. When a sale is present, it replaces the mapped sale with
    /// one built by VendaMapper.
    /// </summary>
    private IncluirOperacaoCondicionalCommand RetornaOperacaoCondicionalCommand(
        CondicionalViewModel condicional)
    {
        var _incluirOperacaoCondicionalCommand =
            _mapper.Map<IncluirOperacaoCondicionalCommand>(condicional);
        
        if (condicional.Venda != null)
        {
            var vendaViewModel = condicional.Venda;
            _incluirOperacaoCondicionalCommand.VendaCommand = 
                VendaMapper.CommandFromViewModel(_bus, _adquirenteRepository, _mapper, vendaViewModel);
            // Called on the freshly built sale command, so the sale already has
            // DesativarProcessarEstoque applied when it is attached.
            _incluirOperacaoCondicionalCommand.VendaCommand.DesativarProcessarEstoque();
        }
                
        return _incluirOperacaoCondicionalCommand;
    }

    public List<CondicionalItemViewModel> RecuperarProdutosOperacaoPorCondicionalId(Guid condicionalId)
    {
        return _mapper.Map<List<CondicionalItemViewModel>>(_condicionalRepository.RecuperarProdutosOperacaoPorCondicionalId(condicionalId));
    }

    public List<CondicionalItemViewModel> RecuperarSaldoCliente(Guid clienteId, byte empresaId)
    {
        return _mapper.Map<List<CondicionalItemViewModel>>(_condicionalRepository.RecuperarSaldoPorClienteId(clienteId, empresaId));
    }
}
