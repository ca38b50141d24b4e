/*
 * Turns doctor view models into insert, update and delete commands on the bus and answers reads
 * from the repository. Writes are mapped with AutoMapper and return nothing, so their outcome is
 * left to the command handlers and whatever they report. Reads run at once against the repository.
 * The two Recuperar methods map the stored doctor to a view model, while the two Procurar methods
 * return the repository's search objects unmapped.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.MedicoCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Application service for doctors. The handler keys the doctor by its person's id, so an
    /// inserted doctor is read back by Pessoa.Id.
    /// </summary>
    public class MedicoApplicationService : BaseApplicationService, IMedicoApplicationService
    {
        private IMedicoRepository _repository;
        private IBus _bus;
        private IMapper _mapper;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public MedicoApplicationService(IMedicoRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _repository = repository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(MedicoViewModel medico)
        {
            _bus.SendCommand(_mapper.Map<InserirMedicoCommand>(medico));
        }

        public void Atualizar(MedicoViewModel medico)
        {
            _bus.SendCommand(_mapper.Map<AtualizarMedicoCommand>(medico));
        }

        public void Eliminar(MedicoViewModel medico)
        {
            // Only the Id of the view model is read, and the Guid overload below sends the delete,
            // so deleting by model or by id produces the same command.
            Eliminar(medico.Id);
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarMedicoCommand(id));
        }

        public MedicoViewModel RecuperarPorID(Guid id)
        {
            return _mapper.Map<MedicoViewModel>(_repository.RecuperarPorID(id));
        }

        public MedicoViewModel RecuperarCpfCnpj(string cpfCnpj)
        {
            // The raw text is wrapped in a CPFCNPJ value object before the repository is queried,
            // so the lookup goes by the value object rather than the plain string.
            return _mapper.Map<MedicoViewModel>(_repository.RecuperarPorCpfCnpj(new CPFCNPJ(cpfCnpj)));
        }

        public IEnumerable<MedicoBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _repository.ProcurarPorTexto(texto);
        }

        public MedicoBuscarCommand ProcurarPorId(Guid id)
        {
            return _repository.ProcurarPorID(id);
        }
    }
}
