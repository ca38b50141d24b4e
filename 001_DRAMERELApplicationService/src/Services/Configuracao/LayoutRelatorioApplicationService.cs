/*
 * Stores report layouts through bus commands and reads them back from the repository: one by id, a
 * list by description, or a list by layout type. It also supplies hard-coded sample rows for three
 * kinds of layout: product labels, product sheets and customer labels. The samples are built in
 * memory and never touch the repository, so they can be produced even when no data is stored.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Configuracao;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.ApplicationService.ViewModels.Relatorios.Clientes;
using DRAMEREL.Domain.Configuracao.Commands.LayoutRelatorioCommands;
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Services.Configuracao
{
    /// <summary>
    /// Inserts, updates and deletes of layouts become bus commands; lookups read the repository and
    /// map to view models. The base data are one sample row of each kind, for the designer to show
    /// every field while a layout is drawn.
    /// </summary>
    public class LayoutRelatorioApplicationService : BaseApplicationService, ILayoutRelatorioApplicationService
    {
        ILayoutRelatorioRepository _layoutRelatorioRepository;
        IMapper _mapper;

        IBus _bus;
        IDomainNotificationHandler<DomainNotification> _notifications;

        public LayoutRelatorioApplicationService(ILayoutRelatorioRepository layoutRelatorioRepository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
        {
            _layoutRelatorioRepository = layoutRelatorioRepository;
            _mapper = mapper;
            _bus = bus;
            _notifications = notifications;
        }

        public void Inserir(LayoutRelatorioViewModel layout)
        {
            var command = _mapper.Map<InserirLayoutRelatorioCommand>(layout);
            _bus.SendCommand(command);
        }

        public void Atualizar(LayoutRelatorioViewModel layout)
        {
            var command = _mapper.Map<AtualizarLayoutRelatorioCommand>(layout);
            _bus.SendCommand(command);
        }

        public void Eliminar(Guid id)
        {
            // Deletion needs only the id, so the command is built directly rather than mapped.
            _bus.SendCommand(new EliminarLayoutRelatorioCommand(id));
        }

        public LayoutRelatorioViewModel RecuperarPorId(Guid id)
        {
            return _mapper.Map<LayoutRelatorioViewModel>(_layoutRelatorioRepository.RecuperarPorId(id));
        }

        public List<LayoutRelatorioViewModel> RecuperarPorDescricao(string descricao)
        {
            // The repository's result for the description is mapped as a whole into a List of view
            // models, one for each layout it found.
            return _mapper.Map<List<LayoutRelatorioViewModel>>(_layoutRelatorioRepository.ProcurarPorDescricao(descricao));
        }

        public List<LayoutRelatorioViewModel> RecuperarPorTipoLayoutRelatorio(ETipoLayoutRelatorio tipo)
        {
            // Returns the layouts of one ETipoLayoutRelatorio value, mapped into a List of view
            // models.
            return _mapper.Map<List<LayoutRelatorioViewModel>>(_layoutRelatorioRepository.RecuperarPorTipoLayoutRelatorio(tipo));
        }

        public List<EtiquetaProdutoViewModel> DadosBaseEtiquetaProduto()
        {
            // Builds a new list with a single label row on each call. Every value is a literal, so
            // repeated calls give equal content.
            return new List<EtiquetaProdutoViewModel>
            {
                new EtiquetaProdutoViewModel
                {
                    // CodigoProduto is the number 1 while the other codes are text. The two prices
                    // hold different values, 10.00m for PrecoVendaVista and 11.00m for
                    // PrecoVendaPrazo.
                    CodigoProduto = 1,
                    NomeProduto = "PRODUTO EXEMPLO",
                    CodigoBarra = "7890000000017",
                    UnidadeId = "UN",
                    CodigoReferencia = "REF001",
                    PrecoVendaVista = 10.00m,
                    PrecoVendaPrazo = 11.00m,
                    TextoEtiqueta = "TEXTO DA ETIQUETA"
                }
            };
        }

        public List<VendaItemFichaViewModel> DadosBaseFichaProduto()
        {
            // Unlike the label sample, this row differs on every call. Id and ProdutoId come from
            // Guid.NewGuid, and Data comes from DateTime.Now.
            return new List<VendaItemFichaViewModel>
            {
                new VendaItemFichaViewModel
                {
                    Id = Guid.NewGuid(),
                    Codigo = "00001",
                    Data = DateTime.Now,
                    ProdutoId = Guid.NewGuid(),
                    NomeProduto = "PRODUTO EXEMPLO",
                    Preco = 10.00m,
                    Baixada = false,
                    NomeCliente = "CLIENTE EXEMPLO",
                    Observacao = "OBSERVAÇÃO"
                }
            };
        }

        public List<RelatorioClienteViewModel> DadosBaseEtiquetaCliente()
        {
            return new List<RelatorioClienteViewModel>
            {
                new RelatorioClienteViewModel
                {
                    // Id is new on each call, but DataNascimento is the fixed date 1 January 1980.
                    // The name, address and contact fields are filled with sample text.
                    Id = Guid.NewGuid(),
                    Nome = "CLIENTE EXEMPLO",
                    Logradouro = "RUA EXEMPLO",
                    Numero = "100",
                    Complemento = "SALA 1",
                    Bairro = "CENTRO",
                    NomeCidade = "CIDADE EXEMPLO",
                    UF = "SP",
                    Cep = "01001000",
                    Telefone = "1133334444",
                    Celular = "11999998888",
                    DataNascimento = new DateTime(1980, 1, 1)
                }
            };
        }
    }
}
