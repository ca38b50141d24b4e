using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Product add-ons of the logged-in company: writes go out as commands, the search returns the
    /// repository's search objects.
    /// </summary>
    public class ProdutoAdicionalApplicationService : BaseApplicationService, IProdutoAdicionalApplicationService
    {
        private IProdutoAdicionalRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public ProdutoAdicionalApplicationService(IMapper mapper, IBus bus, IProdutoAdicionalRepository repository, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _mapper = mapper;
            _bus = bus;
            _repository = repository;
            _notifications = notifications;
        }

        public void Inserir(ProdutoAdicionalViewModel produtoAdicional)
        {
            _bus.SendCommand(_mapper.Map<InserirProdutoAdicionalCommand>(produtoAdicional));
        }

        public void Atualizar(ProdutoAdicionalViewModel produtoAdicional)
        {
            _bus.SendCommand(_mapper.Map<AtualizarProdutoAdicionalCommand>(produtoAdicional));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarProdutoAdicionalCommand(id));
        }

        /// <summary>
        /// An all-digit text is a barcode; any other text searches the start of the product name.
        /// Both look only at the logged-in company's add-ons.
        /// </summary>
        public List<ProdutoAdicionalBuscarCommand> Procura(string texto)
        {
            if (Strings.IsNumeric(texto, true))
                return _repository.ProcurarPorCodigoBarra(texto, LoginCache.Empresa.Id);

            return _repository.ProcurarPorNome(texto, LoginCache.Empresa.Id);
        }

        public ProdutoAdicionalViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ProdutoAdicionalViewModel>(_repository.RecuperarPorId(id));
        }
    }
}
