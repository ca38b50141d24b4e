/*
 * Manages NCM product records, which are keyed by the NCM string rather than by a Guid. Insert and
 * update map the view model to a command for the bus. Delete wraps the NCM code in a command.
 * Searches and lookups read the repository and map the results into view models.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoNcmCommand;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ProdutoNcmApplicationService : IProdutoNcmApplicationService
    {
        private IProdutoNcmRepository _produtoNcmRepository;
        private IMapper _mapper;
        private IBus _bus;

        public ProdutoNcmApplicationService(IProdutoNcmRepository produtoNcmRepository, IMapper mapper, IBus bus)
        {
            _produtoNcmRepository = produtoNcmRepository;
            _mapper = mapper;
            _bus = bus;
        }

        public void Inserir(ProdutoNcmViewModel ncmViewModel)
        {
            _bus.SendCommand(_mapper.Map<InserirProdutoNcmCommand>(ncmViewModel));
        }

        public void Atualizar(ProdutoNcmViewModel ncmViewModel)
        {
            _bus.SendCommand(_mapper.Map<AtualizarProdutoNcmCommand>(ncmViewModel));
        }

        public void Eliminar(string ncm)
        {
            // The code string is passed as given; no trimming or format check happens before the
            // command is sent.
            _bus.SendCommand(new EliminarProdutoNcmCommand(ncm));
        }

        

        public List<ProdutoNcmViewModel> ProcurarPorTexto(string ncm)
        {
            // The same string is used as search text, so a partial code is forwarded to the
            // repository unchanged.
            return _mapper.Map<List<ProdutoNcmViewModel>>(_produtoNcmRepository.ProcurarPorTexto(ncm));
        }

        public ProdutoNcmViewModel RecuperarPorId(string ncm)
        {
            // The lookup key is the NCM string itself, matching the one Eliminar takes.
            return _mapper.Map<ProdutoNcmViewModel>(_produtoNcmRepository.RecuperarPorId(ncm));
        }
    }
}
