/*
 * Application service for clients. Writes, merges and deletions become commands on the bus, and
 * searches pick a repository query from the shape of the text or from a filter. Name and nickname
 * searches may be prefixed with "%" according to a setting of the company held in LoginCache, so
 * results depend on which company is cached when the call is made. Reads return either mapped view
 * models or the repository's ClienteBuscarCommand rows unchanged.
 */
using AutoMapper;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Bus;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Cadastros
{
    public class ClienteApplicationService : BaseApplicationService, IClienteApplicationService
    {
        private IClienteRepository _repository;
        private IProdutoRepository _produtoRepository;
        private IBus _bus;
        private IMapper _mapper;

        public ClienteApplicationService(IProdutoRepository produtoRepository, IMapper mapper, IBus bus, IClienteRepository repository)
        {
            _bus = bus;
            _repository = repository;
            _mapper = mapper;
            _produtoRepository = produtoRepository;
        }

        public void Atualizar(ClienteViewModel clienteViewModel)
        {
            _bus.SendCommand(_mapper.Map<ClienteViewModel, AtualizarClienteCommand>(clienteViewModel));
        }


        public IEnumerable<ClienteBuscarCommand> ProcurarPorTexto(string texto)
        {
            // All-digit text goes to the CPF/CNPJ search. "T" followed by digits goes to the phone
            // search without the "T", so "T5551234" searches "5551234". Anything else is a name
            // search.
            if (Strings.IsNumeric(texto, false))
                return _repository.ProcurarPorCpfCnpj(texto);
            else if (texto.StartsWith("T") && Strings.IsNumeric(texto[1..], false))
                return _repository.ProcurarPorTelefone(texto[1..]);
            else
                return _repository.ProcurarPorTexto(FormatarProcuraNome(texto));
        }

        private string FormatarProcuraNome(string nome)
        {
            // Only a true setting prefixes "%", turning "SILVA" into "%SILVA"; otherwise the name
            // passes unchanged.
            if (LoginCache.Empresa.ProcuraCadastrosPorcentagem == true)
                return $"%{nome}";
            else
                return nome;
        }

        public IEnumerable<ClienteBuscarCommand> ProcurarPorTexto(string texto, ClienteProcuraFiltroViewModel filtro)
        {
            var documento = Strings.RetornaNumeros(texto);
            // A valid CPF or CNPJ found among the digits takes precedence over the filter, and
            // text starting with "T" never takes this path. The original text is what gets passed
            // on, so if the digits of "123.456.789-09" form a valid document, that text reaches
            // the repository with its punctuation.
            if (!String.IsNullOrEmpty(documento) && !texto.StartsWith("T") && new CPFCNPJ(documento).DocumentoValido)
                return _repository.ProcurarPorCpfCnpj(texto);

            switch (filtro.ClienteBusca)
            {
                case EClienteBusca.Nome:
                    return _repository.ProcurarPorTexto(FormatarProcuraNome(texto));
                case EClienteBusca.Apelido:
                    return _repository.ProcurarPorApelido(FormatarProcuraNome(texto));
                case EClienteBusca.Endereco:
                    return _repository.ProcurarPorEndereco(texto);
                case EClienteBusca.Telefone:
                    return _repository.ProcurarPorTelefone(texto);
                // An unrecognized filter value returns null, not an empty sequence.
                default:
                    return null;
            }
        }

        public void Inserir(ClienteViewModel clienteViewModel)
        {

            // A missing nickname is filled with the name on the caller's own view model before
            // mapping, so the command carries the name as nickname.
            if (string.IsNullOrEmpty(clienteViewModel.Pessoa.Apelido))
            {
                clienteViewModel.Pessoa.Apelido = clienteViewModel.Pessoa.Nome;
            }

            _bus.SendCommand(_mapper.Map<ClienteViewModel, InserirClienteCommand>(clienteViewModel));
        }

        public ClienteViewModel RecuperarCpfCnpj(string cpfCnpj)
        {
            var clientePessoa = _repository.RecuperarPorCpfCnpj(new CPFCNPJ(cpfCnpj));
            // A client that is not found makes this read of Pessoa throw. Otherwise the client is
            // mapped first and its Pessoa is then mapped separately, replacing whatever the first
            // mapping put there.
            var pessoa = clientePessoa.Pessoa;
            var fornecedor = clientePessoa;
            var clienteViewModel = _mapper.Map<ClienteViewModel>(fornecedor);
            clienteViewModel.Pessoa = _mapper.Map<PessoaViewModel>(clientePessoa.Pessoa);
            return clienteViewModel;
        }

        public ClienteViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<ClienteViewModel>(_repository.RecuperarPorId(id));
        }

        public void Eliminar(ClienteViewModel clienteViewModel)
        {
            Eliminar(clienteViewModel.Id);
        }

        public void Eliminar(Guid id)
        {
            _bus.SendCommand(new EliminarClienteCommand(id));
        }

        public ClienteBuscarCommand ProcurarPorId(Guid id)
        {
            return _repository.ProcurarPorId(id);
        }

        public void Unificar(ClienteUnificacaoViewModel unificacao)
        {
            _bus.SendCommand(_mapper.Map<UnificarClienteCommand>(unificacao));
        }

        public List<RelatorioClienteViewModel> RelatorioClientes(RelatorioClienteFiltroViewModel filtro)
        {
            // The filter is mapped to a command type, the repository builds the report, and its
            // rows are mapped back to view models.
            return _mapper.Map<List<RelatorioClienteViewModel>>(_repository.RelatorioClientes(_mapper.Map<RelatorioClienteFiltroCommand>(filtro)));
        }
    }
}
