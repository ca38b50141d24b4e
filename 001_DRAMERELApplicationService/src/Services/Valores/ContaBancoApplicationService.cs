/*
 * Handles bank accounts: insert, update and delete map the view model, or just the id, to a
 * command and send it on the bus. Queries read from the repository and map the result to view
 * models.
 */
using System;
using System.Collections.Generic;

using AutoMapper;

using DRAMEREL.ApplicationService.Interfaces.Valores;
using DRAMEREL.ApplicationService.ViewModels.Valores;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Valores.Commands.ContaBancoCommands;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.ApplicationService.Services.Valores
{
    public class ContaBancoApplicationService : IContaBancoApplicationService
    {
        private IBus _bus;
        private IMapper _mapper;
        private IContaBancoRepository _contaBancoRepository;
        public ContaBancoApplicationService(IBus bus, IMapper mapper, IContaBancoRepository contaBancoRepository)
        {
            _bus = bus;
            _mapper = mapper;
            _contaBancoRepository = contaBancoRepository;

        }

        public void Atualizar(ContaBancoViewModel contaBanco)
        {
            // Mapping alone produces the update command; there are no nested parts to attach.
            _bus.SendCommand(_mapper.Map<AtualizarContaBancoCommand>(contaBanco));
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarContaBancoCommand(id));
        }

        public void Incluir(ContaBancoViewModel contaBanco)
        {
            _bus.SendCommand(_mapper.Map<InserirContaBancoCommand>(contaBanco));
        }

        /// <summary>
        /// Reads the same repository method as RecuperarPorId but maps it to the lighter search
        /// view model, with no Cnpj default.
        /// </summary>
        public ContaBancoProcuraViewModel ProcurarPorId(Guid id)
        {
            return _mapper.Map<ContaBancoProcuraViewModel>(_contaBancoRepository.RecuperarPorId(id));
        }
        public List<ContaBancoProcuraViewModel> RecuperarPorCedente(string cedente)
        {
            // The repository result for the given cedente is mapped as a whole list.
            return _mapper.Map<List<ContaBancoProcuraViewModel>>(_contaBancoRepository.BuscarPorCedente(cedente));
        }

        public ContaBancoViewModel RecuperarPorCodigoTef(string codigoTef)
        {
            return _mapper.Map<ContaBancoViewModel>(_contaBancoRepository.RecuperarPorCodigoTef(codigoTef));
        }

        public ContaBancoViewModel RecuperarPorId(Guid id)
        {
            ContaBancoViewModel viewModel = _mapper.Map<ContaBancoViewModel>(_contaBancoRepository.RecuperarPorId(id));
            // Cnpj is replaced with a new empty instance when the mapping leaves it null, so
            // callers can read its members without their own null check.
            if (viewModel.Cnpj == null)
            {
                viewModel.Cnpj = new();
            }

            return viewModel;
        }

        public List<ContaBancoTabelaViewModel> RecuperarTodasContaBancoTabelas()
        {
            // Maps every table row returned by the repository into the table view model.
            return _mapper.Map<List<ContaBancoTabelaViewModel>>(_contaBancoRepository.ObterTodasContaBancoTabelas());
        }
    }
}
