using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    /// <summary>
    /// Application service for companies: writes become bus commands for the company handler,
    /// lookups read the repository. The module flags are true when any company has the module on.
    /// </summary>
    public class EmpresaApplicationService : BaseApplicationService, IEmpresaApplicationService
    {
        private IEmpresaRepository _empresaRepository;
        private IMapper _mapper;
        private IBus _bus;

        public EmpresaApplicationService(IEmpresaRepository empresaRepository, IMapper mapper, IBus bus)
        {
            _empresaRepository = empresaRepository;
            _mapper = mapper;
            _bus = bus;
        }

        public bool ExisteEmpresa()
        {
            return _empresaRepository.ExisteEmpresa();
        }

        /// <summary>
        /// An Id of 0 lets the handler number the company (1 for the first one).
        /// </summary>
        public void Inserir(EmpresaViewModel empresa)
        {
            _bus.SendCommand(_mapper.Map<InserirEmpresaCommand>(empresa));
        }

        public void Atualizar(EmpresaViewModel empresa)
        {
            _bus.SendCommand(_mapper.Map<AtualizarEmpresaCommand>(empresa));
        }

        public void AtualizarLicenca(byte empresaId, string jsonCriptografado)
        {
            _bus.SendCommand(new AtualizarLicencaEmpresaCommand(empresaId, jsonCriptografado));
        }

        public EmpresaViewModel RecuperarPorID(byte id)
        {
            return _mapper.Map<EmpresaViewModel>(_empresaRepository.RecuperarPorId(id));
        }

        public EmpresaBuscarCommand ProcurarPorId(byte id)
        {
            return _empresaRepository.ProcurarPorId(id);
        }

        public List<EmpresaBuscarCommand> ProcurarPorTexto(string texto)
        {
            return _empresaRepository.ProcurarPorTexto(texto).ToList();
        }

        /// <summary>
        /// Every active company, searched with "%" as the insert handler does to list them all.
        /// </summary>
        public List<EmpresaBuscarCommand> ObterRelacaoEmpresas()
        {
            return _empresaRepository.ProcurarPorTexto("%").ToList();
        }

        public ConfiguracaoViewModel ObterConfiguracaoPorEmpresaId(byte empresaId)
        {
            return _mapper.Map<ConfiguracaoViewModel>(_empresaRepository.RecuperarPorId(empresaId));
        }

        public void AtualizarConfiguracoes(ConfiguracaoViewModel configuracao)
        {
            _bus.SendCommand(_mapper.Map<AtualizarConfiguracoesCommand>(configuracao));
        }

        public DateTime ObterDataUltimoEnvioArquivosEscritorioPorEmpresaId(byte empresaId)
        {
            return _empresaRepository.RecuperarPorId(empresaId).DataUltimoEnvioArquivosEscritorio;
        }

        /// <summary>
        /// Records now as the date of the last send to the accounting office.
        /// </summary>
        public void AtualizarDataUltimoEnvioArquivosEscritorio(byte empresaId)
        {
            _bus.SendCommand(new AtualizarDataUltimoEnvioArquivosEscritorioCommand(empresaId, DateTime.Now));
        }

        public bool TemControleMarketplace()
        {
            return _empresaRepository.TemControleMarketplace();
        }

        public void AtualizarLogotipo(AtualizarLogotipoEmpresaViewModel atualizarLogotipoEmpresaViewModel)
        {
            _bus.SendCommand(new AtualizarLogotipoEmpresaCommand(atualizarLogotipoEmpresaViewModel.EmpresaId, atualizarLogotipoEmpresaViewModel.Logotipo));
        }

        public bool TemControleClinica()
        {
            return _empresaRepository.TemControleClinica();
        }

        public bool TemControleOrdemServico()
        {
            return _empresaRepository.TemOrdemServico();
        }
    }
}
