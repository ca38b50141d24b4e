/*
 * Builds fiscal documents from sales or budgets and transmits them by model code: "59" goes to the
 * SAT component, and "55" or "65" go to the NFe component. It stores the results, and handles
 * cancellation, correction letters, number voiding, registry lookups, XML import, IBPT table
 * downloads and endpoint refreshes. Reads go through repositories and AutoMapper, and every write
 * is a command sent on IBus. Errors are raised as DomainNotification events, and later
 * HasNotifications checks use them to decide whether a step succeeded. The NFe and SAT components
 * report back through events wired in the constructor. Company context comes from the static
 * LoginCache, so most methods assume a logged-in company with a loaded person and city.
 */
using DRAMEREL.ApplicationService.Handlers;
using AutoMapper;
using Include.Core.Enums;
using Include.Core.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Text;
using System.Xml;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Services.ControleCompra;
using DRAMEREL.ApplicationService.Services.NFe;
using DRAMEREL.ApplicationService.Services.SAT;
using DRAMEREL.ApplicationService.ViewModels.Caixa;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal.Enums;
using DRAMEREL.ApplicationService.ViewModels.Relatorios;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalNaturezaCommands;
using DRAMEREL.Domain.ControleFiscal.Commands.IbpTaxCommands;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.ControleOrcamento.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Core.String;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Pedido.Commands.VendaCommands;
using DRAMEREL.Domain.Pedido.Repositories;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal
{
    /// <summary>
    /// Implements IDisposable so that Dispose can remove the handlers attached to the injected NFe
    /// component and the error handler on the SAT component when the service is discarded.
    /// </summary>
    public class FiscalApplicationService : BaseApplicationService, IFiscalApplicationService, IDisposable
    {
        /// <summary>
        /// Source of fiscal records, their access keys, events and the contingency queries used for
        /// resending NFCe.
        /// </summary>
        private IFiscalRepository _repository;
        /// <summary>
        /// Every write and every error or warning raised by this service leaves through this bus,
        /// as a command or an event.
        /// </summary>
        private IBus _bus;
        /// <summary>
        /// Read only through HasNotifications, to decide after a step whether anything reported an
        /// error.
        /// </summary>
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;
        private IPessoaRepository _pessoaRepository;
        private IFiscalNaturezaRepository _naturezaRepository;
        private IVendaRepository _vendaRepository;
        private IOrcamentoRepository _orcamentoRepository;
        private IClienteRepository _clienteRepository;
        private IIbpTaxRepository _ibpTaxRepository;
        private IEmpresaRepository _empresaRepository;
        /// <summary>
        /// Converts an authorized NFe XmlDocument into the intermediate model that
        /// LeituraXmlImportarNotas copies into a DANFE.
        /// </summary>
        private LeituraXml _leituraXml;
        /// <summary>
        /// The SAT component, whose error and warning events are attached in the constructor; SAT
        /// sales and cancellations go through it.
        /// </summary>
        private ManipulacaoSat _sat;
        /// <summary>
        /// The NFe component: emission, cancellation, correction letters, registry queries and
        /// number voiding all go through it, and it can call back for note numbering.
        /// </summary>
        private ManipulacaoNFe _nfe;
        private IBackupArquivoXmlRepository _backupArquivoXmlRepository;
        private IFiscalNaturezaRepository _fiscalNaturezaRepository;
        private ICidadeRepository _cidadeRepository;
        private IDomainNotificationHandler<DomainAlert> _alerts;
        private IAnpRepository _anpRepository;

        public FiscalApplicationService(IClienteRepository clienteRepository, LeituraXml leituraXml, IFiscalNaturezaRepository fiscalNaturezaRepository, IBackupArquivoXmlRepository backupArquivoXmlRepository,
            IEmpresaRepository empresaRepository, IIbpTaxRepository ibpTaxRepository, ManipulacaoNFe nfe, ManipulacaoSat sat, IVendaRepository vendaRepository, IFiscalNaturezaRepository naturezaRepository,
           IPessoaRepository pessoaRepository, IFiscalRepository repository, IMapper mapper, IBus bus, IDomainNotificationHandler<DomainNotification> notifications,
           IDomainNotificationHandler<DomainAlert> alerts, ICidadeRepository cidadeRepository, IOrcamentoRepository orcamentoRepository, IAnpRepository anpRepository)
        {
            _clienteRepository = clienteRepository;
            _alerts = alerts;
            _leituraXml = leituraXml;
            _fiscalNaturezaRepository = fiscalNaturezaRepository;
            _empresaRepository = empresaRepository;
            _ibpTaxRepository = ibpTaxRepository;
            _backupArquivoXmlRepository = backupArquivoXmlRepository;
            _nfe = nfe;
            // From here on, every error or warning raised by the NFe component during any call
            // from this service becomes a bus event. SolicitarNumeroacaoNota lets the component
            // ask this service for the last authorized number.
            _nfe.MensagemErro += _nfe_MensagemErro;
            _nfe.Aviso += _nfe_Aviso;
            _nfe.SolicitarNumeroacaoNota += _nfe_SolicitarNumeracaoNota;
            _sat = sat;
            _sat.MensagemErro += _sat_MensagemErro;
            _sat.Aviso += _sat_Aviso;
            _repository = repository;
            _bus = bus;
            _notifications = notifications;
            _mapper = mapper;
            _pessoaRepository = pessoaRepository;
            _naturezaRepository = naturezaRepository;
            _vendaRepository = vendaRepository;
            _cidadeRepository = cidadeRepository;
            _orcamentoRepository = orcamentoRepository;
            _anpRepository = anpRepository;
        }

        /// <summary>
        /// Answers the NFe component's numbering request by replacing the ref argument. Model "55"
        /// reads the company's last authorized NFe and any other model the last authorized NFCe,
        /// always for the company in LoginCache.
        /// </summary>
        private void _nfe_SolicitarNumeracaoNota(string modelo, ref NotaNumeroSerie notaNumeroSerie)
        {
            if (modelo == "55")
            {
                notaNumeroSerie = _empresaRepository.UltimaNFeAutorizada(LoginCache.Empresa.Id);
            }
            else
            {
                notaNumeroSerie = _empresaRepository.UltimaNFCeAutorizada(LoginCache.Empresa.Id);
            }
        }

        /// <summary>
        /// Warnings become DomainAlert events, kept apart from the DomainNotification errors raised
        /// by the error handlers.
        /// </summary>
        private void _nfe_Aviso(string aviso)
        {
            _bus.RaiseEvent(new DomainAlert(aviso));
        }

        private void _sat_Aviso(string aviso)
        {
            _bus.RaiseEvent(new DomainAlert(aviso));
        }

        /// <summary>
        /// SAT errors are raised as notifications titled "Erro" carrying only the component's
        /// message.
        /// </summary>
        private void _sat_MensagemErro(string mensagemErro)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", mensagemErro));
        }

        /// <summary>
        /// Only the message is forwarded, under the title "Erro"; the exception and the batch
        /// content passed by the component are dropped.
        /// </summary>
        private void _nfe_MensagemErro(string mensagem, Exception ex, string conteudoLote)
        {
            _bus.RaiseEvent(new DomainNotification("Erro", mensagem));
        }

        /// <summary>
        /// Routes by model code: "59" goes to the SAT path, and "55" and "65" go to the NFe path;
        /// any other code does nothing. The sale linked to the note is removed only when no
        /// notification exists afterwards and the model is "59" or "65", so cancelling an NFe never
        /// removes its sale.
        /// </summary>
        public void Cancelar(FiscalCancelamentoViewModel cancelamento)
        {
            switch (cancelamento.Modelo)
            {
                case "59":
                    CancelarSat(cancelamento);
                    break;
                case "55":
                case "65":
                    CancelarNFeNFCe(cancelamento);
                    break;
            }

            // The cancellation paths raise notifications on failure, so this check is what keeps a
            // sale from being removed after a refused or failed cancellation.
            if (!_notifications.HasNotifications())
            {
                var listaModelo = new List<string>() { "59", "65" };
                if (listaModelo.Contains(cancelamento.Modelo))
                {
                    EliminarVendaPorFiscalId(cancelamento.FiscalId);
                }
            }
        }

        /// <summary>
        /// A fiscal record without a linked sale needs no removal; otherwise one
        /// EliminarVendaCommand is sent for that sale.
        /// </summary>
        private void EliminarVendaPorFiscalId(Guid fiscalId)
        {
            var venda = _vendaRepository.RecuperarVendaPorFiscalId(fiscalId);
            if (venda == null)
            {
                return;
            }
            _bus.SendCommand(new EliminarVendaCommand(venda.Id));
        }

        /// <summary>
        /// Fills the date, sequence 1 and authorization protocol on the request before calling the
        /// NFe component. First() needs a stored key record equal to the requested key, otherwise
        /// it throws. A null reply from the component stops here and leaves the record unchanged.
        /// </summary>
        private void CancelarNFeNFCe(FiscalCancelamentoViewModel cancelamento)
        {
            var fiscal = _repository.RecuperarPorChaveAcesso(cancelamento.ChaveAcesso);

            cancelamento.DataCancelamento = DateTime.Now;
            cancelamento.Sequencia = 1;
            cancelamento.Protocolo = fiscal.FiscalChavesAcesso.Where(x => x.ChaveAcesso == cancelamento.ChaveAcesso).First().Protocolo;


            var xmlCancelado = _nfe.Cancelar(cancelamento);

            if (xmlCancelado == null)
            {
                return;
            }

            // The status update targets the record found by access key, while the event "110111"
            // with sequence 1 is stored against the FiscalId given in the request, holding the XML
            // the component returned.
            _bus.SendCommand(new AtualizarSituacaoFiscalNota(fiscal.Id, EFiscalSituacaoDocumento.Cancelado));
            _bus.SendCommand(new InserirFiscalEventoCommand(cancelamento.FiscalId, "110111", cancelamento.Sequencia,
                cancelamento.DataCancelamento, xmlCancelado.InnerXml));
        }

        /// <summary>
        /// Cancels a SAT coupon and records the cancellation as a separate fiscal record. A coupon
        /// already marked Cancelado is refused with a notification before the SAT is called.
        /// </summary>
        private void CancelarSat(FiscalCancelamentoViewModel cancelamento)
        {
            var fiscal = _repository.RecuperarPorChaveAcesso(cancelamento.ChaveAcesso);

            if (fiscal.Situacao == EFiscalSituacaoDocumento.Cancelado)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "O cupom fiscal já está cancelado!"));
                return;
            }

            var retorno = _sat.CancelarVenda(cancelamento.ChaveAcesso);

            // A null reply or an empty file ends the cancellation without changes. The SAT message
            // is appended to the notification only when a reply exists.
            if (retorno == null || retorno.arquivoCFeBase64 == "")
            {
                if (retorno != null)
                {
                    _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível cancelar o cupom fiscal!" + Strings.CrLf() + retorno.mensagem));
                }

                return;
            }

            var xmlCancelado = new XmlDocument();
            // The reply's arquivoCFeBase64 field is parsed directly as XML text. Its root must be
            // CFeCanc with an infCFe child, or the lookups that follow throw.
            xmlCancelado.LoadXml(retorno.arquivoCFeBase64);

            var nodeCFeCanc = xmlCancelado.SelectSingleNode("CFeCanc");
            var nodeInfCFe = nodeCFeCanc.SelectSingleNode("infCFe");
            var id = "";

            foreach (XmlAttribute atributo in nodeInfCFe.Attributes)
            {
                if (atributo.Name.ToLower() == "id")
                {
                    // Keeps the Id attribute minus its first three characters. Attribute names are
                    // compared case-insensitively, and if several match, the last one wins.
                    id = atributo.Value.Substring(3);
                }
            }


            var nfe = int.Parse(nodeInfCFe.SelectSingleNode("ide").SelectSingleNode("nCFe").InnerText);
            var digestValue = xmlCancelado.GetElementsByTagName("DigestValue")[0].InnerText;

            // The new record reuses the original's person, totals, model, CPF and company, with
            // the return-of-sale nature, the session number from the reply, situation Cancelado
            // and the trimmed Id as key. The SAT timeStamp is read as fixed digit groups: year
            // 0-3, month 4-5, day 6-7, hour 8-9, minute 10-11 and second 12-13. A shorter or
            // non-numeric value throws.
            var notaCanceladaSat = new InserirFiscalCommand(Guid.NewGuid(), fiscal.PessoaId, _sat.DataEmissaoSat(xmlCancelado), FiscalNatureza.Factory.DevolucaoVendaId(),
                EFiscalTipoOperacao.Saida, EFiscalModalidadeFrete.SemOcorrenciaTransporte, null, fiscal.TotalProduto, fiscal.TotalDesconto, fiscal.TotalIpi, fiscal.BaseIcms, fiscal.TotalIcms,
                fiscal.BaseIcmsSt, fiscal.TotalIcmsSt, fiscal.TotalPis, fiscal.TotalCofins, fiscal.TotalFrete, fiscal.TotalServico, fiscal.TotalOutros, fiscal.TotalFCP, fiscal.TotalNota, fiscal.AliquotaUf,
                EFiscalTipoEmissao.Normal, fiscal.Modelo, fiscal.Cpf.Documento, int.Parse(retorno.NumeroSessao), fiscal.EmpresaId, EFiscalSituacaoDocumento.Cancelado, id,
                new DateTime(int.Parse(retorno.timeStamp.Substring(0, 4)), int.Parse(retorno.timeStamp.Substring(4, 2)), int.Parse(retorno.timeStamp.Substring(6, 2)), int.Parse(retorno.timeStamp.Substring(8, 2)), int.Parse(retorno.timeStamp.Substring(10, 2)), int.Parse(retorno.timeStamp.Substring(12, 2))),
                retorno.assinaturaQRCODE, digestValue, xmlCancelado.InnerXml, EFiscalConsumidor.Consumidor, EFiscalPresencaConsumidor.Presencial, "");

            // The note number and the cashier number both come from the ide element of the
            // cancellation XML, read from nCFe and numeroCaixa.
            notaCanceladaSat.AtribuirNumeroNota(int.Parse(nodeInfCFe.SelectSingleNode("ide").SelectSingleNode("nCFe").InnerText), int.Parse(nodeInfCFe.SelectSingleNode("ide").SelectSingleNode("numeroCaixa").InnerText));
            // The cancellation record references the original coupon's key and carries empty
            // product, payment and sale lists.
            notaCanceladaSat.ReferenciaNFe = new List<string>();
            notaCanceladaSat.ReferenciaNFe.Add(cancelamento.ChaveAcesso);
            notaCanceladaSat.Produtos = new List<FiscalProdutoCommand>();
            notaCanceladaSat.Pagamentos = new List<FiscalPagamentoCommand>();
            notaCanceladaSat.VendasId = new List<Guid>();

            // Order of writes: the original is marked Cancelado, then the cancellation record is
            // inserted, then the CFeCanc node is backed up under the trimmed Id and the new
            // record's date.
            _bus.SendCommand(new AtualizarSituacaoFiscalNota(fiscal.Id, EFiscalSituacaoDocumento.Cancelado));
            _bus.SendCommand(notaCanceladaSat);

            _bus.SendCommand(new InserirBackupArquivoXmlCommand(id, notaCanceladaSat.DataNota, LoginCache.Empresa.Id, Domain.BackupArquivo.Enums.EEmissaoXml.Propria, nodeCFeCanc.OuterXml));
        }

        public void Eliminar(Guid fiscalId)
        {
            _bus.SendCommand(new EliminarFiscalCommand(fiscalId));
        }

        /// <summary>
        /// When the record has an access-key collection, the DANFE is rebuilt from stored data.
        /// When that collection is null, the note is treated as never sent and goes through
        /// TransmitirNota instead, which may contact the authority.
        /// </summary>
        public DanfeViewModel Emitir(Guid fiscalId)
        {
            var fiscal = _repository.RecuperarPorId(fiscalId);
            if (fiscal.FiscalChavesAcesso != null)
            {
                var danfe = _mapper.Map<DanfeViewModel>(fiscal);
                // A Guid.Empty PessoaId means the note has no registered recipient, so
                // Destinatario is left as the mapper produced it.
                if (fiscal.PessoaId != Guid.Empty)
                {
                    danfe.Destinatario = _mapper.Map<DestinatarioViewModel>(fiscal.Pessoa);
                }
                danfe.Natureza = _mapper.Map<FiscalNaturezaViewModel>(fiscal.FiscalNatureza);
                // Only the first stored key is used, so at least one key record is required, and
                // it must have an authorization date for the Value read below.
                var chave = fiscal.FiscalChavesAcesso.ToList().FirstOrDefault();
                danfe.ChaveAcesso = chave.ChaveAcesso;
                danfe.Protocolo = chave.Protocolo;
                danfe.LoteProtocolo = chave.LoteProtocolo;
                danfe.DigestValue = chave.DigestValue;
                danfe.DataAutorizacao = chave.DataAutorizacao.Value;
                danfe.AdicionarEventosProdutos();
                var backup = _backupArquivoXmlRepository.RecuperarPorChaveAcesso(danfe.ChaveAcesso);
                // Transport is always created with the stored freight mode. Carrier, vehicle and
                // volumes are added only when stored, and the vehicle is read only inside the
                // carrier branch.
                danfe.Transporte = new FiscalTransporteViewModel() { ModalidadeFrete = fiscal.ModalidadeFrete};
                if (fiscal.Transportadora != null)
                {
                    danfe.Transporte.Transportadora = new FiscalTransportadoraTransportadoraViewModel()
                    {
                        Cidade = fiscal.Transportadora.Cidade,
                        CPF_CNPJ = fiscal.Transportadora.CPF_CNPJ,
                        Endereco = fiscal.Transportadora.Endereco,
                        IE = fiscal.Transportadora.IE,
                        Nome = fiscal.Transportadora.Nome,
                        UF = fiscal.Transportadora.UF
                    };
                    if (fiscal.TransportadoraVeiculo != null)
                    {
                        danfe.Transporte.Veiculo = new FiscalTransportadoraVeiculoViewModel()
                        {
                            CPFMotorista = fiscal.TransportadoraVeiculo.CPFMotorista,
                            NomeMotorista = fiscal.TransportadoraVeiculo.NomeMotorista,
                            Placa = fiscal.TransportadoraVeiculo.Placa,
                            UF = fiscal.TransportadoraVeiculo.UF
                        };
                    }
                }
                if((fiscal.Volumes != null) && (fiscal.Volumes.Any()))
                {
                    danfe.Transporte.Volumes = new List<FiscalTransportadoraVolumeViewModel>();
                    foreach (var volume in fiscal.Volumes)
                    {
                        // Missing seals become an empty list, so each volume on the DANFE always
                        // has a seal list.
                        danfe.Transporte.Volumes.Add(new FiscalTransportadoraVolumeViewModel()
                        {
                            Especie = volume.Especie,
                            Lacres = volume.Lacres == null ? new List<string>() : volume.Lacres.ToList().Select(x => x.Lacre).ToList(),
                            Marca = volume.Marca,
                            Numeracao = volume.Numeracao,
                            PesoBruto = volume.PesoBruto,
                            PesoLiquido = volume.PesoLiquido,
                            Quantidade = volume.Quantidade                            
                        });
                    }
                }

                // The stored XML is restored by decompressing the backup found by access key;
                // without a backup, Xml stays unset.
                if (backup != null)
                {
                    danfe.Xml = backup.DescompactarConteudoXml();
                }

                // For NFCe ("65"), the QR code and the consultation URL come from the first qrCode
                // and urlChave elements of the restored XML, so an NFCe needs its backup to be
                // present.
                if (danfe.Modelo == "65")
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(danfe.Xml);
                    danfe.UrlQrCode = xmlDoc.GetElementsByTagName("qrCode").Item(0).InnerText;
                    danfe.UrlDanfe = xmlDoc.GetElementsByTagName("urlChave").Item(0).InnerText;
                }

                return danfe;
            }

            else
            {
                return TransmitirNota(_mapper.Map<FiscalViewModel>(fiscal));
            }
        }

        /// <summary>
        /// Model "59" goes to the SAT and its DANFE is returned as is; every other model is emitted
        /// through the NFe component.
        /// </summary>
        private DanfeViewModel TransmitirNota(FiscalViewModel notaViewModel)
        {
            if (notaViewModel.Modelo == "59") //SAT
            {
                return _sat.EnviarVenda(notaViewModel);
            }
            //NFe ou NFCe
            var danfe = _nfe.Emitir(notaViewModel);
            // An NFCe that comes back with a non-empty protocol triggers a resend of the same
            // company's pending contingency NFCe right after it.
            if (notaViewModel.Modelo == "65" && danfe != null)
            {
                if (danfe.Protocolo != null && danfe.Protocolo != "")
                {
                    EmitirNFCeContingencia(notaViewModel.EmpresaId);
                }
            }
            return danfe;
        }

        /// <summary>
        /// Resends each pending contingency NFCe of the company, rebuilding its view model from the
        /// stored record. When sales are linked, stored payments are replaced by those derived from
        /// the sales. Product events are added, the nature is reloaded and ANP descriptions are
        /// looked up. A non-null emission result updates key, protocol, dates, digest, batch and
        /// XML; a null result leaves the record untouched.
        /// </summary>
        private void EmitirNFCeContingencia(byte empresaId)
        {
            var fiscaisEmContingencia = _repository.RecuperarNFCeEmContingenciaPendentePorEmpresaId(empresaId);

            foreach (var fiscal in fiscaisEmContingencia)
            {
                var fiscalViewModel = _mapper.Map<FiscalViewModel>(fiscal);

                if (fiscal.FiscalPedidos.Any())
                {
                    fiscalViewModel.Pagamentos.Clear();
                    AdicionarPagamentoNota(fiscalViewModel, fiscal.FiscalPedidos.Select(x => x.VendaId).ToList());
                }

                fiscalViewModel.AdicionarEventosProdutos();
                fiscalViewModel.Natureza = _mapper.Map<FiscalNaturezaViewModel>(fiscal.FiscalNatureza);

                foreach (var fiscalProduto in fiscalViewModel.Produtos.Where(x => x.CodigoAnp != null))
                {
                    var anp = _anpRepository.RecuperarPorCodigoAnp(fiscalProduto.CodigoAnp);
                    // An unknown ANP code leaves DescricaoAnp null instead of stopping the resend.
                    fiscalProduto.DescricaoAnp = anp?.Descricao;
                }

                var authXmlDocument = _nfe.Emitir(fiscalViewModel);

                if (authXmlDocument != null)
                {
                    _bus.SendCommand(new AtualizarFiscalChaveAcessoCommand(fiscal.Id, authXmlDocument.ChaveAcesso, authXmlDocument.Protocolo, authXmlDocument.DataNota,
                        authXmlDocument.DataAutorizacao, authXmlDocument.DigestValue, authXmlDocument.LoteProtocolo, authXmlDocument.Xml));
                }
            }
        }

        /// <summary>
        /// Stores the access key, protocol, date and digest of an authorization on the note's key
        /// record.
        /// </summary>
        public void RegistrarAutorizacao(FiscalChaveAcessoCommand fiscalChaveAcessoCommand)
        {
            // The command is sent unchanged; no lookup or validation happens in this service.
            _bus.SendCommand(fiscalChaveAcessoCommand);
        }

        /// <summary>
        /// Drafts a note for one or more sales without persisting it. A note of the same model
        /// already issued for these sales stops here with a notification and returns null. The
        /// first id in vendaIds supplies the customer, CPF, observation and vehicle, so the list
        /// must hold at least one id.
        /// </summary>
        public FiscalViewModel NovaNotaVenda(List<Guid> vendaIds, string modelo, Guid pessoaId, string cpf)
        {
            if (_repository.ExisteNotaFiscalVenda(vendaIds, modelo))
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Já existe um documento fiscal com o mesmo modelo já emitido para a venda informada!" + Strings.CrLf() + "Uma nova emissão implicará em duplicidade de documento fiscal."));
                return null;
            }

            var empresa = _empresaRepository.RecuperarPorId(LoginCache.Empresa.Id);

            var nota = new FiscalViewModel(modelo);
            nota.VendasId = vendaIds;

            nota.FiscalNaturezaId = FiscalNatureza.Factory.VendaId();
            nota.Operacao = EFiscalTipoOperacao.Saida;
            nota.Natureza = _mapper.Map<FiscalNaturezaViewModel>(_naturezaRepository.RecuperarPorId(nota.FiscalNaturezaId));
            var venda = _vendaRepository.BuscarPorId(vendaIds[0]);
            // An explicit pessoaId wins; otherwise the recipient is the person behind the first
            // sale's customer.
            if (pessoaId != Guid.Empty)
            {
                nota.Destinatario = _mapper.Map<DestinatarioViewModel>(_pessoaRepository.RecuperarPorId(pessoaId));
            }
            else
            {
                nota.Destinatario = _mapper.Map<DestinatarioViewModel>(_pessoaRepository.RecuperarPorClienteId(venda.ClienteId));
            }

            // The two characters at index 20 of a 44-digit access key hold the model code, so this
            // counts referenced NFCe ("65") and SAT ("59") keys. When the recipient's state
            // differs from the company's and such keys exist, the delivery block is filled with
            // the company's own address.
            if (modelo == "55")
            {
                var documentos = new string[] { "65", "59" };
                nota.ReferenciaNFe = _repository.RecuperarChaveAcessoPorVendaId(vendaIds);
                if (nota.Destinatario.Uf != LoginCache.Empresa.Pessoa.Cidade.UF && nota.ReferenciaNFe.Where(x => documentos.Contains(x.Substring(20, 2))).Count() > 0)
                {
                    nota.Entrega = new FiscalEntregaViewModel();
                    nota.Entrega.CpfCnpj = nota.Destinatario.CpfCnpj;
                    nota.Entrega.Cidade = LoginCache.Empresa.Pessoa.Cidade.NomeCidade;
                    nota.Entrega.UF = LoginCache.Empresa.Pessoa.Cidade.UF;
                    nota.Entrega.CidadeId = LoginCache.Empresa.Pessoa.CidadeId.Value;
                    nota.Entrega.CodigoIBGE = LoginCache.Empresa.Pessoa.Cidade.CodigoIbge;
                    nota.Entrega.Endereco = LoginCache.Empresa.Pessoa.Logradouro;
                    nota.Entrega.Numero = LoginCache.Empresa.Pessoa.Numero;
                    nota.Entrega.Complemento = LoginCache.Empresa.Pessoa.Complemento;
                    nota.Entrega.Bairro = LoginCache.Empresa.Pessoa.Bairro;
                }
            }

            // The sale's document is taken first, and a non-empty cpf argument then overrides it.
            if (venda.CpfCnpj != null)
            {
                nota.Cpf = venda.CpfCnpj.Documento;
            }

            if (!string.IsNullOrEmpty(cpf))
            {
                nota.Cpf = cpf;
            }

            nota.TipoEmissao = EFiscalTipoEmissao.Normal;
            decimal totalProdutoOutros = 0;
            // Items come from the sales filtered by model and shaped by the company's
            // item-observation setting. Tax rates are looked up for the company's state.
            foreach (var item in _vendaRepository.ItensVendaEmissaoNotaPorIds(vendaIds, modelo, empresa.ObservacaoItemVenda))
            {
                // RecuperarIbptax returns an empty view model rather than null when the NCM has no
                // row, so this branch always copies the three rates.
                IBPTaxNcmViewModel tax = RecuperarIbptax(LoginCache.Empresa.Pessoa.Cidade.UF, item.OrigemMercadoria, item.Ncm);
                if (tax != null)
                {
                    item.TributosFederal = tax.AliquotaFederalNacional;
                    item.TributosEstadual = tax.AliquotaEstadual;
                    item.TributosMunicipal = tax.AliquotaMunicipal;
                }

                var novoProduto = _mapper.Map<FiscalProdutoViewModel>(item);

                // CST Aliquota0 and AliquotaZero both take the company's PIS and COFINS rates.
                // Only Aliquota0 also gets a base of gross total minus discount.
                if (novoProduto.CstPisCofins == EFiscalCstPisCofinsGeral.Aliquota0 || novoProduto.CstPisCofins == EFiscalCstPisCofinsGeral.AliquotaZero)
                {
                    novoProduto.AliquotaPis = LoginCache.Empresa.AliquotaPis;
                    novoProduto.AliquotaCofins = LoginCache.Empresa.AliquotaCofins;
                }

                if (novoProduto.CstPisCofins == EFiscalCstPisCofinsGeral.Aliquota0)
                {
                    novoProduto.BasePisCofins = item.TotalBruto - item.Desconto;
                }

                // Items with NCM 99999999 are left out of the note. Only their net totals are
                // accumulated, to be removed proportionally from the payments below.
                if (item.Ncm != "99999999")
                {
                    nota.AdicionarProduto(novoProduto);
                }
                else
                {
                    totalProdutoOutros += novoProduto.TotalLiquido;
                }
            }

            nota.Pagamentos = new List<FiscalPagamentoViewModel>();

            // An NFe that references other keys is paid with one SemPagamento entry equal to the
            // note total; any other note takes its payments from the sales.
            if(nota.Modelo == "55" && nota.ReferenciaNFe.Count > 0)
            {
                nota.Pagamentos.Add(new FiscalPagamentoViewModel() { FormaPagamento = EFormaPagamentoNota.SemPagamento, Valor = nota.TotalNota, Recebido = nota.TotalNota});
            }
            else
            {
                AdicionarPagamentoNota(nota, vendaIds);
            }

            // Each payment's Valor and Recebido are reduced by the left-out share, rounded to two
            // places with banker's rounding. Example: note total 60 and left-out total 30 give a
            // share of 1/3, so payments 10.01, 10.01 and 69.98 become 6.67, 6.67 and 46.65,
            // summing 59.99. The positive difference of 0.01 then goes to the first payment; a
            // negative difference is left as is.
            if (totalProdutoOutros > 0)
            {
                decimal percentualPagamentoOutros = totalProdutoOutros / (nota.TotalNota + totalProdutoOutros);

                foreach (var pagamento in nota.Pagamentos)
                {
                    pagamento.Valor = pagamento.Valor - Math.Round((pagamento.Valor * percentualPagamentoOutros), 2);
                    pagamento.Recebido = pagamento.Recebido - Math.Round((pagamento.Recebido * percentualPagamentoOutros), 2);
                }

                decimal diferenca = nota.TotalNota - nota.Pagamentos.Sum(x => x.Valor);
                if (diferenca > 0)
                {
                    nota.Pagamentos[0].Valor += diferenca;
                    nota.Pagamentos[0].Recebido += diferenca;
                }
            }
            // Observations are built only for models other than NFe. They hold the sale's
            // observation, then the recipient's name and document line when a registered person is
            // set, then a vehicle line.
            if (modelo != "55")
            {
                var observacao = new StringBuilder();
                if (venda.VendaObservacao != null)
                {
                    observacao.AppendLine(venda.VendaObservacao.Observacao);
                }
                if (nota.Destinatario != null && nota.Destinatario.PessoaId != Guid.Empty)
                {
                    // The name goes through FormataTexto with width 48 and left alignment before
                    // it is appended.
                    observacao.AppendLine(nota.Destinatario.Nome.FormataTexto(48, EAlinhamentoTexto.Esquerda, " "));

                    var linhaDocumento = "";
                    if (!string.IsNullOrEmpty(nota.Destinatario.CpfCnpj))
                    {
                        linhaDocumento = nota.Destinatario.CpfCnpj.FormataCpfCnpj();
                        // The label is chosen by length after formatting: more than 14 characters
                        // is labeled CNPJ, otherwise CPF. A non-empty IE is appended after four
                        // spaces.
                        linhaDocumento = (linhaDocumento.Length > 14 ? "CNPJ: " : "CPF: ") + linhaDocumento;
                    }
                    if (!string.IsNullOrEmpty(nota.Destinatario.IE))
                    {
                        linhaDocumento += "    IE: " + nota.Destinatario.IE;
                    }
                    observacao.AppendLine(linhaDocumento.Trim());
                }
                // Each vehicle field is added with its label only when present, and Km only when
                // above zero. Trim removes the leading space left when the inventory is missing.
                if (venda.Veiculo != null)
                {
                    var veiculo = "";
                    if (!string.IsNullOrEmpty(venda.Veiculo.Inventario))
                    {
                        veiculo += "INV.: " + venda.Veiculo.Inventario;
                    }
                    if (!string.IsNullOrEmpty(venda.Veiculo.Veiculo))
                    {
                        veiculo += " VEI.: " + venda.Veiculo.Veiculo;
                    }
                    if (!string.IsNullOrEmpty(venda.Veiculo.Motorista))
                    {
                        veiculo += " MOT.: " + venda.Veiculo.Motorista;
                    }
                    if (!string.IsNullOrEmpty(venda.Veiculo.Placa))
                    {
                        veiculo += " PLACA: " + venda.Veiculo.Placa;
                    }
                    if (venda.Veiculo.Km > 0)
                    {
                        veiculo += " KM: " + venda.Veiculo.Km.ToString();
                    }
                    observacao.AppendLine(veiculo.Trim());
                }
                nota.Observacao = observacao.ToString();
            }

            // A negative total is treated as a return, and only an NFe may carry it. The nature
            // switches to return-of-sale with an entry operation. Quantities, gross totals and
            // PIS/COFINS bases have their signs flipped, and the payments are replaced by one
            // SemPagamento entry of the note total.
            if (nota.TotalNota < 0)
            {
                if (nota.Modelo != "55")
                {
                    _bus.RaiseEvent(new DomainNotification("Erro", "Nota fiscal de devolução com modelo diferente de NFe."));
                    return null;
                }
                nota.FiscalNaturezaId = FiscalNatureza.Factory.DevolucaoVendaId();
                nota.Operacao = EFiscalTipoOperacao.Entrada;
                nota.Natureza = _mapper.Map<FiscalNaturezaViewModel>(_naturezaRepository.RecuperarPorId(nota.FiscalNaturezaId));

                foreach (var item in nota.Produtos)
                {
                    item.Quantidade *= -1;
                    item.TotalBruto *= -1;
                    item.BasePisCofins *= -1;
                }

                nota.Pagamentos.Clear();
                nota.Pagamentos.Add(new FiscalPagamentoViewModel() { FormaPagamento = EFormaPagamentoNota.SemPagamento, Valor = nota.TotalNota, Recebido = nota.TotalNota });
            }

            return nota;
        }

        /// <summary>
        /// Adds the sales' payments to the note, skipping amounts of zero or less. Cash, bank
        /// transfers and cheques merge into one entry per payment form, so cash payments of 10 and
        /// 15 give one Dinheiro entry of 25. Each card payment adds an entry of its own. Valor and
        /// Recebido both grow by the payment amount.
        /// </summary>
        private void AdicionarPagamentoNota(FiscalViewModel nota, List<Guid> vendaIds)
        {
            foreach (var pagamento in _vendaRepository.PagamentosVendaPorIds(vendaIds))
            {
                if (pagamento.Valor > 0)
                {
                    FiscalPagamentoViewModel fiscalPagamento = null;

                    switch (pagamento.ValorEspecie)
                    {
                        case Domain.Valores.Enums.EEspecieValor.Dinheiro:
                            fiscalPagamento = nota.Pagamentos.Where(x => x.FormaPagamento == EFormaPagamentoNota.Dinheiro).FirstOrDefault();
                            if (fiscalPagamento == null)
                            {
                                fiscalPagamento = new FiscalPagamentoViewModel();
                                fiscalPagamento.FormaPagamento = EFormaPagamentoNota.Dinheiro;
                                nota.Pagamentos.Add(fiscalPagamento);
                            }
                            break;
                        case Domain.Valores.Enums.EEspecieValor.PIX:
                            fiscalPagamento = nota.Pagamentos.Where(x => x.FormaPagamento == EFormaPagamentoNota.PIX).FirstOrDefault();
                            if (fiscalPagamento == null)
                            {
                                fiscalPagamento = new FiscalPagamentoViewModel();
                                fiscalPagamento.FormaPagamento = EFormaPagamentoNota.PIXEstatico;
                                nota.Pagamentos.Add(fiscalPagamento);
                            }
                            break;
                        case Domain.Valores.Enums.EEspecieValor.Deposito:
                            fiscalPagamento = nota.Pagamentos.Where(x => x.FormaPagamento == EFormaPagamentoNota.TransferenciaBancaria).FirstOrDefault();
                            if (fiscalPagamento == null)
                            {
                                fiscalPagamento = new FiscalPagamentoViewModel();
                                fiscalPagamento.FormaPagamento = EFormaPagamentoNota.TransferenciaBancaria;
                                nota.Pagamentos.Add(fiscalPagamento);
                            }
                            break;
                        case Domain.Valores.Enums.EEspecieValor.Cheque:
                            fiscalPagamento = nota.Pagamentos.Where(x => x.FormaPagamento == EFormaPagamentoNota.Cheque).FirstOrDefault();
                            if (fiscalPagamento == null)
                            {
                                fiscalPagamento = new FiscalPagamentoViewModel();
                                fiscalPagamento.FormaPagamento = EFormaPagamentoNota.Cheque;
                                nota.Pagamentos.Add(fiscalPagamento);
                            }
                            break;
                        case Domain.Valores.Enums.EEspecieValor.Cartao:
                            // Card details are grouped by acquirer, brand, card type, TEF flag,
                            // acquirer document, authorization, order and NSU, and only the first
                            // group is used. Its summed Valor is not read, since the amount added
                            // below comes from the payment itself.
                            var cartao = pagamento.FinanceiroValorCartoes
                                .GroupBy(x => new { x.AdquirenteMeio.AdquirenteId, x.CartaoBandeira.CodigoBandeiraNota, x.TipoCartao, x.Tef, x.AdquirenteMeio.Adquirente.Fornecedor.Pessoa.CpfCnpj, x.CodigoAutorizacao, x.Ordem, x.Nsu })
                                .Select(c => new
                                {
                                    c.Key.AdquirenteId,
                                    c.Key.CodigoBandeiraNota,
                                    c.Key.TipoCartao,
                                    c.Key.CpfCnpj,
                                    c.Key.Ordem,
                                    c.Key.Nsu,
                                    c.Key.CodigoAutorizacao,
                                    Valor = c.Sum(x => x.FinanceiroValor.Valor),
                                    c.Key.Tef
                                }).FirstOrDefault();
                            fiscalPagamento = new FiscalPagamentoViewModel();
                            nota.Pagamentos.Add(fiscalPagamento);

                            // Debit maps to CartaoDebito, and every other card type maps to
                            // CartaoCredito.
                            if (cartao.TipoCartao == Domain.Valores.Enums.ETipoCartao.Debito)
                            {
                                fiscalPagamento.FormaPagamento = EFormaPagamentoNota.CartaoDebito;
                            }
                            else
                            {
                                fiscalPagamento.FormaPagamento = EFormaPagamentoNota.CartaoCredito;
                            }

                            // TEF card payments are marked Integrado, all others Desconhecido.
                            fiscalPagamento.PagamentoCartao = new FiscalPagamentoCartaoViewModel()
                            {
                                AdquirenteId = cartao.AdquirenteId,
                                BandeiraCartao = cartao.CodigoBandeiraNota,
                                CnpjAdquirente = cartao.CpfCnpj.Documento,
                                NSU = cartao.Nsu,
                                NumeroAutorizacao = cartao.CodigoAutorizacao,
                                TipoIntegracao = cartao.Tef ? ECartaoTipoIntegracao.Integrado : ECartaoTipoIntegracao.Desconhecido
                            };
                            break;
                    }

                    fiscalPagamento.Valor += pagamento.Valor;
                    fiscalPagamento.Recebido += pagamento.Valor;
                }
            }
        }

        /// <summary>
        /// Drafts a note from a budget without persisting it. The nature is the customer's default
        /// when one is set, otherwise the standard sale nature. The recipient is the person behind
        /// the budget's customer. Items follow the same PIS/COFINS and NCM 99999999 rules as
        /// NovaNotaVenda, and the payment list starts empty.
        /// </summary>
        public FiscalViewModel NovaNotaOrcamento(Guid orcamentoId, string modelo)
        {
            var empresa = _empresaRepository.RecuperarPorId(LoginCache.Empresa.Id);

            var nota = new FiscalViewModel(modelo);
            var orcamento = _orcamentoRepository.RecuperarPorId(orcamentoId);
            var natureza = _clienteRepository.RecuperarNaturezaOperacaoPadrao(orcamento.ClienteId);
            if (!natureza.HasValue)
            {
                nota.FiscalNaturezaId = FiscalNatureza.Factory.VendaId();
            }
            else
            {
                nota.FiscalNaturezaId = natureza.Value;
            }
            nota.Operacao = EFiscalTipoOperacao.Saida;
            nota.Natureza = _mapper.Map<FiscalNaturezaViewModel>(_naturezaRepository.RecuperarPorId(nota.FiscalNaturezaId));
            nota.Destinatario = _mapper.Map<DestinatarioViewModel>(_pessoaRepository.RecuperarPorClienteId(orcamento.ClienteId));

            if (modelo == "55")
            {
                var documentos = new string[] { "65", "59" };
                nota.ReferenciaNFe = new List<string>();
                if (nota.Destinatario.Uf != LoginCache.Empresa.Pessoa.Cidade.UF && nota.ReferenciaNFe.Where(x => documentos.Contains(x.Substring(20, 2))).Count() > 0)
                {
                    nota.Entrega = new FiscalEntregaViewModel();
                    nota.Entrega.CpfCnpj = nota.Destinatario.CpfCnpj;
                    nota.Entrega.Cidade = LoginCache.Empresa.Pessoa.Cidade.NomeCidade;
                    nota.Entrega.UF = LoginCache.Empresa.Pessoa.Cidade.UF;
                    nota.Entrega.CidadeId = LoginCache.Empresa.Pessoa.CidadeId.Value;
                    nota.Entrega.CodigoIBGE = LoginCache.Empresa.Pessoa.Cidade.CodigoIbge;
                    nota.Entrega.Endereco = LoginCache.Empresa.Pessoa.Logradouro;
                    nota.Entrega.Numero = LoginCache.Empresa.Pessoa.Numero;
                    nota.Entrega.Complemento = LoginCache.Empresa.Pessoa.Complemento;
                    nota.Entrega.Bairro = LoginCache.Empresa.Pessoa.Bairro;
                }
            }

            nota.TipoEmissao = EFiscalTipoEmissao.Normal;
            decimal totalProdutoOutros = 0;

            foreach (var item in _orcamentoRepository.FiscalProdutosPorOrcamentoId(orcamento.Id))
            {
                // Picks the federal rate the same way as RecuperarIbptax, inline: imported goods
                // take the imported rate. A missing NCM row leaves the item's tax fields as the
                // repository returned them.
                var tax = _ibpTaxRepository.RecuperarImpostosNCM(LoginCache.Empresa.Pessoa.Cidade.UF, item.Ncm);
                if (tax != null)
                {
                    if (item.OrigemMercadoria == EOrigemMercadoria.Importado)
                    {
                        item.TributosFederal = tax.AliquotaFederalImportado;
                    }
                    else
                    {
                        item.TributosFederal = tax.AliquotaFederalNacional;
                    }
                    item.TributosEstadual = tax.AliquotaEstadual;
                    item.TributosMunicipal = tax.AliquotaMunicipal;
                }

                var novoProduto = _mapper.Map<FiscalProdutoViewModel>(item);

                if (novoProduto.CstPisCofins == EFiscalCstPisCofinsGeral.Aliquota0 || novoProduto.CstPisCofins == EFiscalCstPisCofinsGeral.AliquotaZero)
                {
                    novoProduto.AliquotaPis = LoginCache.Empresa.AliquotaPis;
                    novoProduto.AliquotaCofins = LoginCache.Empresa.AliquotaCofins;
                }

                if (novoProduto.CstPisCofins == EFiscalCstPisCofinsGeral.Aliquota0)
                {
                    novoProduto.BasePisCofins = item.TotalBruto - item.Desconto;
                }

                if (item.Ncm != "99999999")
                {
                    nota.AdicionarProduto(novoProduto);
                }
                else
                {
                    totalProdutoOutros += novoProduto.TotalLiquido;
                }
            }
            nota.Pagamentos = new List<FiscalPagamentoViewModel>();

            if (totalProdutoOutros > 0)
            {
                decimal percentualPagamentoOutros = totalProdutoOutros / (nota.TotalNota + totalProdutoOutros);

                foreach (var pagamento in nota.Pagamentos)
                {
                    pagamento.Valor = pagamento.Valor - Math.Round((pagamento.Valor * percentualPagamentoOutros), 2);
                    pagamento.Recebido = pagamento.Recebido - Math.Round((pagamento.Recebido * percentualPagamentoOutros), 2);
                }

                decimal diferenca = nota.TotalNota - nota.Pagamentos.Sum(x => x.Valor);
                if (diferenca > 0 && nota.Pagamentos.Count > 0)
                {
                    nota.Pagamentos[0].Valor += diferenca;
                    nota.Pagamentos[0].Recebido += diferenca;
                }
            }

            // Unlike NovaNotaVenda, only an NFe gets an observation here, and it is the budget's
            // text alone.
            if (modelo == "55")
            {
                var observacao = new StringBuilder();

                observacao.Append(orcamento.Observacao);

                nota.Observacao = observacao.ToString();
            }

            return nota;
        }

        public void EnviarContingencias()
        {
            // Resends pending contingency NFCe for the company in LoginCache.
            EnviarContinencias(LoginCache.Empresa.Id);
        }

        /// <summary>
        /// Transmits the note and persists it only when a DANFE comes back, with the company's note
        /// numbering updated; a failed transmission returns null and stores nothing.
        /// </summary>
        public DanfeViewModel Inserir(FiscalViewModel fiscal)
        {
            var danfe = TransmitirNota(fiscal);
            if (danfe == null)
            {
                return null;
            }

            danfe = InserirFiscalBanco(danfe, true);

            return danfe;
        }

        /// <summary>
        /// Persists a transmitted or imported DANFE. The insert command carries the authorization
        /// data, plus carrier, vehicle and volumes when present. The XML is backed up under the
        /// access key when set, and a stock movement is sent when the nature defines a movement
        /// group.
        /// </summary>
        private DanfeViewModel InserirFiscalBanco(DanfeViewModel danfe, bool atualizarNumeroNota)
        {
            var command = _mapper.Map<InserirFiscalCommand>(danfe);
            // True for notes emitted by Inserir and false for notes brought in by ImportarNotas.
            command.AtualizarNumeroNotaEmpresa = atualizarNumeroNota;
            command.ReferenciaNFe = danfe.ReferenciaNFe;

            command.Autorizacao = new FiscalChaveAcessoCommand(danfe.Id, danfe.ChaveAcesso, danfe.DataAutorizacao, danfe.Protocolo, danfe.DigestValue);

            if (danfe.Transporte != null)
            {
                if (danfe.Transporte.Transportadora != null)
                {
                    command.Transportadora = new FiscalTransportadoraCommand(danfe.Transporte.Transportadora.CPF_CNPJ, danfe.Transporte.Transportadora.Nome, danfe.Transporte.Transportadora.IE,
                        danfe.Transporte.Transportadora.Endereco, danfe.Transporte.Transportadora.Cidade, danfe.Transporte.Transportadora.UF);
                }
                if (danfe.Transporte.Veiculo != null)
                {
                    command.TransportadoraVeiculo = new FiscalTransportadoraVeiculoCommand(danfe.Transporte.Veiculo.Placa, danfe.Transporte.Veiculo.UF,
                        danfe.Transporte.Veiculo.NomeMotorista, danfe.Transporte.Veiculo.CPFMotorista);
                }

                if(danfe.Transporte.Volumes != null)
                {
                    foreach (var volume in danfe.Transporte.Volumes)
                    {
                        command.TransportadoraVolumes.Add(new FiscalTransportadoraVolumeCommand(volume.Quantidade, volume.Especie, volume.Marca, volume.Numeracao, volume.PesoBruto, volume.PesoLiquido)
                        {
                            Lacres = volume.Lacres
                        });
                    }
                }
            }


            // Commands go out in this order: fiscal insert, XML backup, then stock movement.
            _bus.SendCommand(command);

            if (danfe.Xml != null)
            {
                var commandBackupArquivo = new InserirBackupArquivoXmlCommand(danfe.ChaveAcesso, danfe.DataNota, LoginCache.Empresa.Id, Domain.BackupArquivo.Enums.EEmissaoXml.Propria, danfe.Xml);
                _bus.SendCommand(commandBackupArquivo);
            }

            var natureza = _fiscalNaturezaRepository.RecuperarPorId(command.FiscalNaturezaId);
            // An imported note whose nature was not found (empty id) was refused above: no stock moves.
            if (natureza?.MovimentacaoEstoqueGrupoId.HasValue == true)
            {
                Guid idMovimentacao = Guid.NewGuid();
                Guid movimentacaoEstoqueGrupoId = natureza.MovimentacaoEstoqueGrupoId.Value;
                Domain.ControleFiscal.Enums.EFiscalTipoOperacao tipoOperacao = natureza.Operacao;
                // Number and series are zero-padded to six and three digits. For example, number
                // 123 and series 1 give "RELACIONADA A NOTA FISCAL 000123 SÉRIE 001 CHAVE DE
                // ACESSO" followed by the key.
                string observacao = $"RELACIONADA A NOTA FISCAL {danfe.NumeroNota.ToString("000000")} SÉRIE {danfe.Serie.ToString("000")} CHAVE DE ACESSO {danfe.ChaveAcesso}";
                var movimentacaoCommand = new InserirMovimentacaoCommand(idMovimentacao, movimentacaoEstoqueGrupoId, tipoOperacao, observacao, false);
                // Each product becomes one movement line with its product id, quantity and price;
                // the movement's operation follows the nature's operation.
                danfe.Produtos.ForEach(x => movimentacaoCommand.Produtos.Add(new MovimentacaoProdutoCommand(x.ProdutoId, x.Quantidade, x.Preco)));

                _bus.SendCommand(movimentacaoCommand);
            }

            // Notifications are checked only after all commands have been sent; any notification
            // makes the result null.
            if (_notifications.HasNotifications())
            {
                return null;
            }

            return danfe;
        }

        public IBPTaxViewModel ObterVersaoIBPTax()
        {
            // Returns the stored table version for the company's state.
            return _mapper.Map<IBPTaxViewModel>(_ibpTaxRepository.ObterVersaoIBPTax(LoginCache.Empresa.Pessoa.Cidade.UF));
        }

        /// <summary>
        /// Downloads the table for the company's state from the base address followed by the state
        /// code and ".zip", over TLS 1.2, blocking on the request.
        /// </summary>
        public IBPTaxViewModel AtualizarIBPTax()
        {
            string url = $"{EnderecosExternos.IBPTax}{LoginCache.Empresa.Pessoa.Cidade.UF}.zip";
            string conteudo = "";

            try
            {
                using (var httpClientHandler = new HttpClientHandler())
                {
                    httpClientHandler.ClientCertificateOptions = ClientCertificateOption.Manual;
                    httpClientHandler.SslProtocols = SslProtocols.Tls12;

                    using (HttpClient client = new HttpClient(httpClientHandler))
                    {
                        using (var response = client.GetAsync(url).Result)
                        {
                            using (Stream receiveStream = response.Content.ReadAsStream())
                            {
                                using StreamReader sr = new StreamReader(receiveStream);
                                // Lines are concatenated without separators before the text is
                                // unzipped.
                                while (sr.Peek() != -1)
                                {
                                    conteudo += sr.ReadLine();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while downloading raises a notification and returns null. Unzip
                // and JSON errors happen after this block and are not caught here.
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível baixar a nova versão do IBPTax, verifique seu sinal de internet e tente novamente."));
                return null;
            }

            // UnzipString turns the downloaded text into JSON, which is mapped into one insert
            // command carrying every NCM detail.
            conteudo = global::DRAMEREL.Domain.Core.String.Util.UnzipString(conteudo);

            var viewModel = JsonConvert.DeserializeObject<IBPTaxViewModel>(conteudo);
            var command = _mapper.Map<InserirIbpTaxCommand>(viewModel);
            command.Ncms = _mapper.Map<List<IbpTaxNcmCommand>>(viewModel.Detalhes);

            _bus.SendCommand(command);

            // Details are cleared after the command is sent, so callers receive only the table's
            // header data.
            viewModel.Detalhes.Clear();

            return viewModel;
        }

        public List<FiscalConsultaViewModel> Consultar(FiscalConsultaFiltroViewModel filtro)
        {
            return _mapper.Map<List<FiscalConsultaViewModel>>(_repository.Consultar(_mapper.Map<FiscalConsultaFiltroCommand>(filtro)));
        }

        public void Dispose()
        {
            // Removes the error and numbering handlers attached in the constructor.
            _nfe.MensagemErro -= _nfe_MensagemErro;
            _sat.MensagemErro -= _sat_MensagemErro;
            _nfe.SolicitarNumeroacaoNota -= _nfe_SolicitarNumeracaoNota;
        }

        /// <summary>
        /// Refreshes the NFe and NFCe endpoint addresses for the company's state. An empty response
        /// stops without changes.
        /// </summary>
        public void AtualizarUrls()
        {
            var retorno = Get($"{EnderecosExternos.ListaUrlNFe}{LoginCache.Empresa.Pessoa.Cidade.UF}");
            if (string.IsNullOrEmpty(retorno))
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            // The namespace declarations are removed as one literal string so that the unprefixed
            // XPath names below match the elements.
            doc.LoadXml(retorno.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://tempuri.org/\""
                , ""));
            XmlNodeList xnList = doc.SelectSingleNode("ArrayOfUrlNfe40").SelectNodes("UrlNfe40");
            var command = new InserirFiscalUrlCommand();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            foreach (XmlElement xn in xnList)
            {
                // Each UrlNfe40 becomes one endpoint row. Tipo "NFE" maps to model "55" and any
                // other value to "65". Ambiente and FormaEnvio are parsed as integers into their
                // enums, and a missing UrlConsultaCadastro becomes an empty string.
                command.Urls.Add(new FiscalUrlCommand(xn.SelectSingleNode("Uf").InnerText,
                    (EAmbienteEmissao)int.Parse(xn.SelectSingleNode("Ambiente").InnerText),
                    (EFormaEnvio)int.Parse(xn.SelectSingleNode("FormaEnvio").InnerText),
                    (xn.SelectSingleNode("Tipo").InnerText == "NFE" ? "55" : "65"),
                    xn.SelectSingleNode("UrlNfeAutorizacao").InnerText,
                    xn.SelectSingleNode("UrlNfeConsulta").InnerText,
                    xn.SelectSingleNode("UrlNfeInutilizacao").InnerText,
                    xn.SelectSingleNode("UrlRecepcaoEvento").InnerText,
                    xn.SelectSingleNode("UrlNfeRetAutorizacao").InnerText,
                    xn.SelectSingleNode("UrlNfeStatusServico").InnerText,
                    xn.SelectSingleNode("UrlDanfce").InnerText,
                    xn.SelectSingleNode("UrlQrcode").InnerText,
                    xn.SelectSingleNode("UrlConsultaCadastro")?.InnerText ?? ""));
            }
            _bus.SendCommand(command);
        }

        /// <summary>
        /// Blocking GET that accepts gzip or deflate responses and returns the body as text; a
        /// failed request throws from GetResponse.
        /// </summary>
        public string Get(string uri)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public List<ProdutoVendidoTributoViewModel> ProdutosVendidosPorTributo(ProdutosVendidosFiltroViewModel filtro)
        {
            return _mapper.Map<List<ProdutoVendidoTributoViewModel>>(_repository.ObterProdutosVendidosTributo(_mapper.Map<ProdutosVendidosFiltroViewCommand>(filtro)));
        }

        /// <summary>
        /// Looks up a nature by its text, and a single match wins. Otherwise spaces are replaced by
        /// % and the search is repeated, so "VENDA DE MERCADORIA" becomes "VENDA%DE%MERCADORIA".
        /// With zero or several matches in both searches, it returns an unsaved nature with the
        /// given text and a Guid.Empty id, never null.
        /// </summary>
        private FiscalNaturezaViewModel ProcurarNatureza(string natureza)
        {
            var natureza1 = _naturezaRepository.ProcurarPorTexto(natureza).ToList();
            if (natureza1.Count == 1)
            {
                return _mapper.Map<FiscalNaturezaViewModel>(_naturezaRepository.RecuperarPorId(natureza1[0].Id));
            }
            var natureza2 = _naturezaRepository.ProcurarPorTexto(natureza.Replace(" ", "%")).ToList();
            if (natureza2.Count == 1)
            {
                return _mapper.Map<FiscalNaturezaViewModel>(_naturezaRepository.RecuperarPorId(natureza2[0].Id));
            }
            return new FiscalNaturezaViewModel() { Natureza = natureza, Id = Guid.Empty };
        }

        /// <summary>
        /// Turns authorized NFe XMLs into DANFE view models for review before ImportarNotas;
        /// documents without an infNFe element are skipped. Products are copied with several
        /// numeric fields set to zero. Payment is one SemPagamento entry of the note total.
        /// </summary>
        public List<DanfeViewModel> LeituraXmlImportarNotas(List<XmlDocument> notas)
        {
            var danfes = new List<DanfeViewModel>();

            foreach (var nota in notas)
            {
                if (nota.GetElementsByTagName("infNFe").Count > 0)
                {
                    var xmlNota = _leituraXml.ConverterXml(nota);
                    // The model code passed to the constructor is the two characters at index 20
                    // of the access key.
                    DanfeViewModel danfe = new DanfeViewModel(xmlNota.ChaveAcesso.Substring(20, 2));
                    danfe.ChaveAcesso = xmlNota.ChaveAcesso;
                    // The key's code (cNF) is characters 36-43 of the access key.
                    danfe.CodigoChave = int.Parse(xmlNota.ChaveAcesso.Substring(35, 8));
                    danfe.NumeroNota = int.Parse(xmlNota.NumeroNota);
                    danfe.Serie = int.Parse(xmlNota.Serie);
                    danfe.DataNota = xmlNota.DataNota;
                    danfe.DataSaida = xmlNota.DataNota;
                    danfe.Natureza = ProcurarNatureza(xmlNota.NaturezaOperacao);
                    // ProcurarNatureza never returns null, so FiscalNaturezaId is always set, to
                    // Guid.Empty when no single nature matched.
                    if (danfe.Natureza != null)
                    {
                        danfe.FiscalNaturezaId = danfe.Natureza.Id;
                    }
                    xmlNota.Produtos.ForEach(x =>
                        danfe.AdicionarProduto(new FiscalProdutoViewModel(x.ProdutoId, x.CodigoBarra, "", x.NomeProduto, x.Origem, x.Tributo, "", "", x.CstIcms, x.Cfop, x.Ncm, x.Cest, x.Unidade, x.Quantidade, x.Preco,
                            x.TotalProduto, x.TotalDesconto, x.TotalFrete, x.TotalOutros, x.BaseIcms, x.ReducaoIcms, x.AliquotaIcms, x.AliquotaIpi, (EFiscalCstPisCofinsGeral)int.Parse(x.CstPisCofins), 0, 0, 0, 0,
                            x.AliquotaIcmsDiferencial, x.TotalIcmsDiferencial, 0,
                            x.IbsCbsCST, x.IbsCbsClassificacaoTributaria, x.IbsAliquotaEstadual, x.IbsAliquotaEstadualReducao, x.IbsAliquotaMunicipal, x.IbsAliquotaMunicipalReducao, x.CbsAliquota, x.CbsAliquotaReducao)
                        {
                            CodigoProdutoFornecedor = x.CodigoProdutoFornecedor
                        }));

                    danfe.Destinatario = xmlNota.Destinatario;
                    danfe.Cpf = danfe.Destinatario.CpfCnpj;

                    xmlNota.ReferenciaNFes.ForEach(x => danfe.ReferenciaNFe.Add(x));
                    // Digest, receipt date and protocol come from the first digVal, dhRecbto and
                    // nProt elements, so the XML must include its authorization protocol or these
                    // lines throw.
                    var digestValue = nota.GetElementsByTagName("digVal")[0].InnerText;

                    danfe.DataAutorizacao = DateTime.Parse(nota.GetElementsByTagName("dhRecbto").Item(0).InnerText);
                    danfe.Protocolo = nota.GetElementsByTagName("nProt").Item(0).InnerText;
                    danfe.DigestValue = digestValue;
                    danfe.Xml = xmlNota.Xml;
                    danfe.Pagamentos.Add(new FiscalPagamentoViewModel() { FormaPagamento = EFormaPagamentoNota.SemPagamento, Valor = danfe.TotalNota, Recebido = danfe.TotalNota });

                    danfes.Add(danfe);
                }
            }
            return danfes;
        }

        public void ImportarNotas(List<DanfeViewModel> notas)
        {
            // Persists each reviewed note without updating the company's numbering.
            notas.ForEach(x => InserirFiscalBanco(x, false));
        }

        /// <summary>
        /// Joins the customer's SAT coupons not yet referenced by an NFe with those from
        /// SatsConveniadosNaoReferenciadosNFe, ordered by note date.
        /// </summary>
        public List<FiscalConsultaViewModel> SatsNaoReferenciadosNFe(Guid clienteId)
        {
            var satsNaoReferenciados = _mapper.Map<List<FiscalConsultaViewModel>>(_repository.SatsNaoReferenciadosNFe(LoginCache.Empresa.Id, clienteId));
            var satsCoveniadosNaoReferenciados = _mapper.Map<List<FiscalConsultaViewModel>>(_repository.SatsConveniadosNaoReferenciadosNFe(LoginCache.Empresa.Id, clienteId));

            if (satsCoveniadosNaoReferenciados.Any())
            {
                satsNaoReferenciados.AddRange(satsCoveniadosNaoReferenciados);
            }

            return satsNaoReferenciados.OrderBy(x => x.DataNota).ToList();
        }

        /// <summary>
        /// Returns the latest correction letter (event "110110") rebuilt from its stored XML. When
        /// no such event or XML exists, it returns a fresh template from NovaCartaCorrecao.
        /// </summary>
        public FiscalCartaCorrecaoViewModel UltimaCartaCorrecaoPorFiscalId(Guid fiscalId)
        {
            var evento = _repository.UltimoEventoPorCodigoEventoFiscalId("110110", fiscalId);

            if (evento == null || evento.ConteudoXml == null)
            {
                return NovaCartaCorrecao(fiscalId);
            }

            // Key and protocol come from the first key record returned for the note.
            var fiscal = _repository.RecuperarChaveAcessoPorFiscalId(fiscalId).FirstOrDefault();

            XmlDocument xmlEvento = new XmlDocument();
            // Emitir supplies the recipient, nature, number, series and model shown on the letter.
            var danfe = Emitir(fiscalId);
            var empresa = LoginCache.Empresa.Pessoa;

            xmlEvento.LoadXml(evento.ConteudoXml);

            // tpAmb is parsed as an integer; Producao shows "Produção" and any other value
            // "Homologação".
            var ambiente = (EAmbienteEmissao)int.Parse(xmlEvento.GetElementsByTagName("tpAmb")[0].InnerText);

            return new FiscalCartaCorrecaoViewModel()
            {
                ChaveAcesso = fiscal.ChaveAcesso,
                ProtocoloAutorizacao = fiscal.Protocolo,
                DataEmissao = danfe.DataNota,
                CodigoUf = FuncoesNfe.CodigoUf(empresa.Cidade.UF).ToString("00"),
                DestinatarioNome = danfe.Destinatario.Nome,
                DestinatarioEndereco = danfe.Destinatario.Logradouro,
                DestinatarioBairro = danfe.Destinatario.Bairro,
                DestinatarioCidade = danfe.Destinatario.NomeCidade,
                DestinatarioCep = danfe.Destinatario.Cep,
                NaturezaOperacao = danfe.Natureza.Natureza,
                DestinatarioCpfCnpj = danfe.Destinatario.CpfCnpj,
                DestinatarioUf = danfe.Destinatario.Uf,
                DestinatarioTelefone = danfe.Destinatario.Telefone,
                NumeroNota = danfe.NumeroNota,
                Serie = danfe.Serie,
                Modelo = danfe.Modelo,
                DestinatarioIe = danfe.Destinatario.IE,
                ConteudoXml = evento.ConteudoXml,
                Ambiente = ambiente == EAmbienteEmissao.Producao ? "Produção" : "Homologação",
                DataAutorizacaoEvento = DateTime.Parse(xmlEvento.GetElementsByTagName("dhEvento")[0].InnerText),
                ProtocoloAutorizacaoEvento = xmlEvento.GetElementsByTagName("nProt")[0].InnerText,
                EventoVersao = xmlEvento.GetElementsByTagName("verEvento")[0].InnerText,
                SequenciaEvento = evento.Sequencial,
                EmitenteRazao = empresa.Nome,
                EmitenteEndereco = empresa.Logradouro,
                EmitenteBairro = empresa.Bairro,
                EmitenteCep = empresa.Cep,
                EmitenteCidade = empresa.Cidade.NomeCidade,
                EmitenteCnpj = empresa.CpfCnpj.Documento,
                EmitenteIe = empresa.IE,
                EmitenteTelefone = empresa.Telefone,
                EmitenteUf = empresa.Cidade.UF,
                TextoCorrecao = xmlEvento.GetElementsByTagName("xCorrecao")[0].InnerText,
                FiscalId = fiscalId
            };
        }

        /// <summary>
        /// Builds an empty correction-letter template from the stored record, using the first key
        /// whose protocol is not an empty string. City and state stay empty when the recipient has
        /// no city.
        /// </summary>
        private FiscalCartaCorrecaoViewModel NovaCartaCorrecao(Guid fiscalId)
        {
            var fiscal = _repository.RecuperarPorId(fiscalId);

            var chave = fiscal.FiscalChavesAcesso.Where(x => x.Protocolo != "").FirstOrDefault();
            string cidade = "";
            string uf = "";

            if (fiscal.Pessoa.Cidade != null)
            {
                uf = fiscal.Pessoa.Cidade.UF;
                cidade = fiscal.Pessoa.Cidade.NomeCidade;
            }

            return new FiscalCartaCorrecaoViewModel()
            {
                FiscalId = fiscal.Id,
                ChaveAcesso = chave.ChaveAcesso,
                ProtocoloAutorizacao = chave.Protocolo,
                DataEmissao = fiscal.DataNota,
                CodigoUf = FuncoesNfe.CodigoUf(fiscal.Empresa.Pessoa.Cidade.UF).ToString("00"),
                DestinatarioNome = fiscal.Pessoa.Nome,
                DestinatarioEndereco = fiscal.Pessoa.Logradouro,
                DestinatarioBairro = fiscal.Pessoa.Bairro,
                DestinatarioCidade = cidade,
                DestinatarioCep = fiscal.Pessoa.Cep,
                NaturezaOperacao = fiscal.FiscalNatureza.Natureza,
                DestinatarioCpfCnpj = fiscal.Pessoa.CpfCnpj.Documento,
                DestinatarioUf = uf,
                DestinatarioTelefone = fiscal.Pessoa.Telefone,
                NumeroNota = fiscal.NumeroNota,
                Serie = fiscal.Serie,
                Modelo = fiscal.Modelo,
                DestinatarioIe = fiscal.Pessoa.IE,
            };
        }

        /// <summary>
        /// Sends a correction letter and stores it as an event. Sending the exact text of the last
        /// letter again returns that letter without contacting the authority. Otherwise the
        /// sequence follows the last letter, so a last sequence of 2 gives 3. The sequence restarts
        /// at 1 when the last letter's text is empty.
        /// </summary>
        public FiscalCartaCorrecaoViewModel RegistrarCartaCorrecao(FiscalCartaCorrecaoViewModel cartaCorrecao)
        {
            var ultima = UltimaCartaCorrecaoPorFiscalId(cartaCorrecao.FiscalId);

            if (ultima == null)
            {
                cartaCorrecao.SequenciaEvento = 1;
            }
            else
            {
                if (ultima.TextoCorrecao == cartaCorrecao.TextoCorrecao)
                {
                    return ultima;
                }

                if (ultima.TextoCorrecao != "")
                {
                    cartaCorrecao.SequenciaEvento = ultima.SequenciaEvento + 1;
                }
                else
                {
                    cartaCorrecao.SequenciaEvento = 1;
                }
            }

            cartaCorrecao.DataEmissao = DateTime.Now;
            // GerarLote runs after the date and sequence are set, since the stored event content
            // comes from it.
            cartaCorrecao.GerarLote();

            var retorno = _nfe.EnviarCartaCorrecao(cartaCorrecao);
            // A null return means the authority refused or could not be reached, so no event is
            // stored.
            if (retorno == null)
            {
                return null;
            }

            // The accepted event is stored using the XML produced by GerarLote.
            var command = new InserirFiscalEventoCommand(cartaCorrecao.FiscalId, "110110", cartaCorrecao.SequenciaEvento, cartaCorrecao.DataEmissao, cartaCorrecao.ConteudoXml);
            _bus.SendCommand(command);

            return retorno;
        }

        public DanfeViewModel RecuperarDanfePorChaveAcesso(string chaveAcesso)
        {
            // An unknown key returns null; otherwise the DANFE is built by Emitir from the
            // record's id.
            var fiscal = _repository.RecuperarPorChaveAcesso(chaveAcesso);
            if (fiscal == null)
            {
                return null;
            }
            return Emitir(fiscal.Id);
        }

        public void ArquivarNotasVenda(List<Guid> vendasId)
        {
            // All given sales are archived with one command.
            _bus.SendCommand(new ArquivarCuponsCommand(vendasId));
        }

        public List<ProdutoVisualizaViewModel> RecuperarProdutosDaNotaPorId(Guid fiscalId)
        {
            var produtos = _repository.RecuperarProdutosPorFiscalId(fiscalId);
            return _mapper.Map<List<ProdutoVisualizaViewModel>>(produtos).ToList();
        }

        /// <summary>
        /// Queries the state registry through the NFe component, and a null reply returns null.
        /// Only status 111 is accepted; any other status raises its xMotivo as a notification and
        /// returns null.
        /// </summary>
        public FiscalConsultaCadastroRetornoViewModel ConsultaCadastro(FiscalConsultaCadastroViewModel consulta)
        {
            var xmlDoc = _nfe.ConsultaCadastro(consulta);
            if (xmlDoc == null)
            {
                return null;
            }
            var codigoStatus = xmlDoc.GetElementsByTagName("cStat").Item(0).InnerText;

            if (codigoStatus == null || codigoStatus != "111")
            {
                // insere msg de erro
                var msgErro = xmlDoc.GetElementsByTagName("xMotivo").Item(0).InnerText;

                _bus.RaiseEvent(new DomainNotification("Erro", msgErro));
                return null;
            }

            var xmlInfo = new FiscalConsultaCadastroRetornoViewModel();

            // Each child of infCad fills the matching field, and an ender child fills the address.
            // With several infCad entries, later ones overwrite earlier fields.
            foreach (var infCad in xmlDoc.GetElementsByTagName("infCad"))
            {
                foreach (XmlElement i in ((XmlElement)infCad).ChildNodes)
                {
                    if (i.Name == "IE")
                    {
                        xmlInfo.IE = i.InnerText;
                    }
                    if (i.Name == "CNPJ")
                    {
                        xmlInfo.Cnpj = i.InnerText;
                    }
                    if (i.Name == "CPF")
                    {
                        xmlInfo.Cpf = i.InnerText;
                    }
                    if (i.Name == "UF")
                    {
                        xmlInfo.UF = i.InnerText;
                    }
                    if (i.Name == "indCredNFe")
                    {
                        // indCredNFe and indCredCTe are parsed as integers into
                        // EFiscalCredencimento, so a non-numeric value throws.
                        xmlInfo.CredenciamentoNFe = (EFiscalCredencimento)int.Parse(i.InnerText);
                    }
                    if (i.Name == "indCredCTe")
                    {
                        xmlInfo.CredenciamentoCTe = (EFiscalCredencimento)int.Parse(i.InnerText);
                    }
                    if (i.Name == "xNome")
                    {
                        xmlInfo.Nome = i.InnerText;
                    }
                    if (i.Name == "xFant")
                    {
                        xmlInfo.Apelido = i.InnerText;
                    }
                    if (i.Name == "xRegApur")
                    {
                        xmlInfo.RegimeApuracao = i.InnerText;
                    }
                    if (i.Name == "CNAE")
                    {
                        xmlInfo.CNAE = i.InnerText;
                    }
                    if (i.Name == "IEUnica")
                    {
                        xmlInfo.IEUnica = i.InnerText;
                    }
                    if (i.Name == "IEAtual")
                    {
                        xmlInfo.IEAtual = i.InnerText;
                    }
                    if (i.Name == "ender")
                    {
                        foreach (XmlElement iEnder in i.ChildNodes)
                        {
                            if (iEnder.Name == "xLgr")
                            {
                                xmlInfo.Logradouro = iEnder.InnerText;
                            }
                            if (iEnder.Name == "nro")
                            {
                                xmlInfo.Numero = iEnder.InnerText;
                            }
                            if (iEnder.Name == "xCpl")
                            {
                                xmlInfo.Complemento = iEnder.InnerText;
                            }
                            if (iEnder.Name == "xBairro")
                            {
                                xmlInfo.Bairro = iEnder.InnerText;
                            }
                            if (iEnder.Name == "cMun")
                            {
                                xmlInfo.CodigoIBGE = iEnder.InnerText;
                            }
                            if (iEnder.Name == "xMun")
                            {
                                xmlInfo.NomeCidade = iEnder.InnerText;
                            }
                            if (iEnder.Name == "CEP")
                            {
                                xmlInfo.CEP = iEnder.InnerText;
                            }
                        }
                    }
                }
            }
            // The IBGE city code links the result to a local city id when such a city is found.
            if (!string.IsNullOrEmpty(xmlInfo.CodigoIBGE))
            {
                var cidade = _cidadeRepository.RecuperarPorCodigoIbge(xmlInfo.CodigoIBGE);
                if (cidade != null)
                {
                    xmlInfo.CidadeId = cidade.Id;
                }
            }

            return xmlInfo;
        }

        /// <summary>
        /// Fills CNPJ, state and NFe environment from the given company before asking the NFe
        /// component to void the numbers.
        /// </summary>
        public void Inutilizar(FiscalInutilizacaoViewModel inutilizacao)
        {
            var empresa = _empresaRepository.RecuperarPorId(inutilizacao.EmpresaId);
            inutilizacao.Cnpj = empresa.Pessoa.CpfCnpj.Documento;
            inutilizacao.UF = empresa.Pessoa.Cidade.UF;
            inutilizacao.Ambiente = empresa.AmbienteNFe;

            _nfe.Inutilizar(inutilizacao);
        }

        /// <summary>
        /// Copies a stored note into a new unsaved draft with a new id, number and series reset to
        /// 0, situation Regular and both dates set to now. Recipient, carrier, vehicle and volumes
        /// with their seals are copied from the stored record.
        /// </summary>
        public FiscalViewModel ClonarPorFiscalId(Guid fiscalId)
        {
            var fiscal = _repository.RecuperarPorId(fiscalId);
            var danfe = _mapper.Map<FiscalViewModel>(fiscal);
            if (fiscal.PessoaId != Guid.Empty)
            {
                danfe.Destinatario = _mapper.Map<DestinatarioViewModel>(fiscal.Pessoa);
            }
            danfe.Id = Guid.NewGuid();
            danfe.NumeroNota = 0;
            danfe.Serie = 0;
            danfe.Situacao = EFiscalSituacaoDocumento.Regular;
            danfe.DataNota = DateTime.Now;
            danfe.DataSaida = DateTime.Now;
            if (fiscal.Transportadora != null)
            {
                danfe.Transporte.Transportadora = new FiscalTransportadoraTransportadoraViewModel()
                {
                    Nome = fiscal.Transportadora.Nome,
                    Cidade = fiscal.Transportadora.Cidade,
                    CPF_CNPJ = fiscal.Transportadora.CPF_CNPJ,
                    Endereco = fiscal.Transportadora.Endereco,
                    IE = fiscal.Transportadora.IE,
                    UF = fiscal.Transportadora.UF
                };
            }
            if (fiscal.TransportadoraVeiculo != null)
            {
                danfe.Transporte.Veiculo = new FiscalTransportadoraVeiculoViewModel()
                {
                    Placa = fiscal.TransportadoraVeiculo.Placa,
                    UF = fiscal.TransportadoraVeiculo.UF,
                    CPFMotorista = fiscal.TransportadoraVeiculo.CPFMotorista,
                    NomeMotorista = fiscal.TransportadoraVeiculo.NomeMotorista
                };
            }
            if (fiscal.Volumes != null)
            {
                foreach (var volume in fiscal.Volumes)
                {
                    var novoVolume = new FiscalTransportadoraVolumeViewModel()
                    {
                        Especie = volume.Especie,
                        Marca = volume.Marca,
                        Numeracao = volume.Numeracao,
                        PesoBruto = volume.PesoBruto,
                        PesoLiquido = volume.PesoLiquido,
                        Quantidade = volume.Quantidade
                    };
                    volume.Lacres.ToList().ForEach(x => novoVolume.Lacres.Add(x.Lacre));
                    danfe.Transporte.Volumes.Add(novoVolume);
                }
            }
            danfe.AdicionarEventosProdutos();

            return danfe;
        }

        /// <summary>
        /// Skips the resend entirely when the repository reports no pending contingencies for the
        /// company.
        /// </summary>
        public void EnviarContinencias(byte empresaId)
        {
            if (!_repository.TemContingencias(empresaId))
            {
                return;
            }
            EmitirNFCeContingencia(empresaId);
        }

        /// <summary>
        /// Picks the federal rate by origin: imported goods take the imported rate, stored in
        /// AliquotaFederalNacional, and other goods take the national rate. When the NCM has no
        /// row, an empty view model is returned instead of null.
        /// </summary>
        public IBPTaxNcmViewModel RecuperarIbptax(string uf, EOrigemMercadoria origem, string ncm)
        {
            IBPTaxNcmViewModel ibpTaxNcm = null;
            var ibptax = _ibpTaxRepository.RecuperarImpostosNCM(uf, ncm);
            if (ibptax != null)
            {
                ibpTaxNcm = new IBPTaxNcmViewModel();
                ibpTaxNcm.Ncm = ncm;
                if (origem == EOrigemMercadoria.Importado)
                {
                    ibpTaxNcm.AliquotaFederalNacional = ibptax.AliquotaFederalImportado;
                }
                else
                {
                    ibpTaxNcm.AliquotaFederalNacional = ibptax.AliquotaFederalNacional;
                }
                ibpTaxNcm.AliquotaEstadual = ibptax.AliquotaEstadual;
                ibpTaxNcm.AliquotaMunicipal = ibptax.AliquotaMunicipal;
            }

            return ibpTaxNcm ?? new IBPTaxNcmViewModel();
        }
    }
}
