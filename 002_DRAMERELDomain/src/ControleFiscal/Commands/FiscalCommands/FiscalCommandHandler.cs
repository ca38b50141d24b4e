/*
 * Turns fiscal-document commands into Fiscal entities and related records, stages them through the
 * injected repositories, and closes each handler with the inherited Commit, calling Rollback when
 * Commit returns false. The insert path builds a Lancamento stamped with the user and company from
 * LoginCache. It then builds the note and its child collections (products, payments, linked sales,
 * referenced keys, carrier, vehicle, volumes and one access-key record), validates the whole
 * graph, optionally advances the company's note counter, and inserts. The other handlers load an
 * existing note, access key or URL row by id or key, change it, and commit; cancelling a note can
 * also send a stock reversal command over the bus. The remaining classes only carry data:
 * constructors fill the values and private setters keep them fixed.
 */
using System.Collections.Generic;
using System.Linq;

using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands
{
    /// <summary>
    /// Each interface in this list has a matching Handle overload below. The update and delete
    /// overloads throw NotSupportedException, so only seven of the nine messages do any work.
    /// </summary>
    public class FiscalCommandHandler : CommandHandler,
        IHandler<InserirFiscalCommand>,
        IHandler<AtualizarFiscalCommand>,
        IHandler<EliminarFiscalCommand>,
        IHandler<FiscalAtualizarNumeroSerieCommand>,
        IHandler<InserirFiscalEventoCommand>,
        IHandler<AtualizarSituacaoFiscalNota>,
        IHandler<InserirFiscalUrlCommand>,
        IHandler<AtualizarFiscalChaveAcessoCommand>,
        IHandler<FiscalChaveAcessoCommand>
    {
        /// <summary>
        /// These repositories are shared by every Handle call on this instance. What they stage is
        /// completed by the Commit or Rollback each handler calls at its end.
        /// </summary>
        private IFiscalRepository _fiscalRepository;
        /// <summary>
        /// Kept apart from the base class's copy so that handlers here can send the stock reversal
        /// command and raise domain notifications themselves.
        /// </summary>
        private IBus _bus;
        private IEmpresaRepository _empresaRepository;
        private IFiscalNaturezaRepository _naturezaRepository;
        private IBackupArquivoXmlRepository _backupArquivoXmlRepository;

        /// <summary>
        /// All seven dependencies come in here; uow, bus and notifications go to CommandHandler,
        /// which provides Commit, Rollback, BeginTransaction and NotificarValidacoesErro.
        /// </summary>
        public FiscalCommandHandler(IFiscalNaturezaRepository naturezaRepository, IEmpresaRepository empresaRepository, IFiscalRepository fiscalRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications, IBackupArquivoXmlRepository backupArquivoXmlRepository) : base(uow, bus, notifications)
        {
            _naturezaRepository = naturezaRepository;
            _fiscalRepository = fiscalRepository;
            _bus = bus;
            _empresaRepository = empresaRepository;
            _backupArquivoXmlRepository = backupArquivoXmlRepository;
        }

        /// <summary>
        /// Builds the whole note graph in memory first, and writes nothing until NotaValida passes.
        /// An invalid note therefore leaves no partial rows, and Commit is never reached.
        /// </summary>
        public void Handle(InserirFiscalCommand message)
        {
            // Requires an active login, because LoginCache.Empresa is dereferenced. The entry date
            // comes from the local clock, not from the message.
            Lancamento lancamento = new Lancamento(
                    id: System.Guid.NewGuid(),
                    usuarioId: LoginCache.UsuarioId,
                    empresaId: LoginCache.Empresa.Id,
                    dataLancamento: System.DateTime.Now
                );

            // The note keeps the caller's message.Id, so children built below can point at
            // fiscal.Id before anything is saved. Its company comes from the Lancamento, that is,
            // from the logged-in company, not from the message.
            Fiscal fiscal = new Fiscal(
                    id: message.Id,
                    lancamentoId: lancamento.Id,
                    pessoaId: message.PessoaId,
                    dataNota: message.DataNota,
                    numeroNota: message.NumeroNota,
                    serie: message.Serie,
                    fiscalNaturezaId: message.FiscalNaturezaId,
                    operacao: message.Operacao,
                    modalidadeFrete: message.ModalidadeFrete,
                    dataSaida: message.DataSaida,
                    totalProduto: message.TotalProduto,
                    totalDesconto: message.TotalDesconto,
                    totalIpi: message.TotalIpi,
                    baseIcms: message.BaseIcms,
                    totalIcms: message.TotalIcms,
                    baseIcmsSt: message.BaseIcmsSt,
                    totalIcmsSt: message.TotalIcmsSt,
                    totalPis: message.TotalPis,
                    totalCofins: message.TotalCofins,
                    totalFrete: message.TotalFrete,
                    totalServico: message.TotalServico,
                    totalOutros: message.TotalOutros,
                    totalFCP: message.TotalFCP,
                    totalNota: message.TotalNota,
                    aliquotaUf: message.AliquotaUf,
                    tipoEmissao: message.TipoEmissao,
                    modelo: message.Modelo,
                    cpf: new CPFCNPJ(message.Cpf),
                    codigoChave: message.CodigoChave,
                    empresaId: lancamento.EmpresaId,
                    situacao: message.Situacao,
                    consumidor: message.Consumidor,
                    presencaConsumidor: message.PresencaConsumidor,
                    observacao: message.Observacao
                );

            // The product list is replaced with a new one. Sequence numbers run 1..n in the order
            // of message.Produtos, so three products get 1, 2 and 3. Produtos must not be null,
            // because foreach over null throws; an empty list gives a note with no items.
            fiscal.Produtos = new System.Collections.Generic.List<FiscalProduto>();
            int seq = 0;

            foreach (FiscalProdutoCommand fprod in message.Produtos)
            {
                seq++;
                // The command's BaseIcmsIss goes to baseCalculoIcms, and the command's Diferimento
                // values go to the Diferencial parameters, so a renamed field must be changed on
                // both sides.
                fiscal.Produtos.Add(
                    new FiscalProduto(
                        id: System.Guid.NewGuid(),
                        sequencia: seq,
                        fiscalId: fiscal.Id,
                        produtoId: fprod.ProdutoId,
                        codigoBarra: fprod.CodigoBarra,
                        sku: fprod.Sku,
                        descricao: fprod.Descricao,
                        tributo: fprod.Tributo,
                        codigoAnp: fprod.CodigoAnp,
                        origemMercadoria: fprod.OrigemMercadoria,
                        cstIcms: fprod.CstIcms,
                        cfop: fprod.Cfop,
                        ncm: fprod.Ncm,
                        cest: fprod.Cest,
                        quantidade: fprod.Quantidade,
                        unidade: fprod.Unidade,
                        preco: fprod.Preco,
                        totalBruto: fprod.TotalBruto,
                        desconto: fprod.Desconto,
                        frete: fprod.Frete,
                        outros: fprod.Outros,
                        aliquotaIcmsIss: fprod.AliquotaIcmsIss,
                        baseCalculoIcms: fprod.BaseIcmsIss,
                        totalIcmsIss: fprod.TotalIcmsIss,
                        baseCalculoIpi: fprod.BaseCalculoIpi,
                        aliquotaIpi: fprod.AliquotaIpi,
                        totalIpi: fprod.TotalIpi,
                        cstPisCofins: fprod.CstPisCofins,
                        basePisCofins: fprod.BasePisCofins,
                        aliquotaPis: fprod.AliquotaPis,
                        totalPis: fprod.TotalPis,
                        aliquotaCofins: fprod.AliquotaCofins,
                        totalCofins: fprod.TotalCofins,
                        baseII: fprod.BaseII,
                        aliquotaII: fprod.AliquotaII,
                        totalII: fprod.TotalII,
                        tributosFederal: fprod.TributosFederal,
                        tributosEstadual: fprod.TributosEstadual,
                        tributosMunicipal: fprod.TributosMunicipal,
                        ivaSt: fprod.IvaSt,
                        baseIcmsSt: fprod.BaseIcmsSt,
                        aliquotaIcmsSt: fprod.AliquotaIcmsSt,
                        totalIcmsSt: fprod.TotalIcmsSt,
                        aliquotaFCP: fprod.AliquotaFCP,
                        totalFCP: fprod.TotalFCP,

                        aliquotaIcmsAproveitado: fprod.AliquotaIcmsAproveitado,
                        creditoIcmsAproveitado: fprod.CreditoIcmsAproveitado,
                        lote: fprod.Lote,
                        dataValidade: fprod.DataValidade,
                        dataFabricacao: fprod.DataFabricacao,
                        totalLiquido: fprod.TotalLiquido,
                        aliquotaIcmsDiferencial: fprod.AliquotaIcmsDiferimento,
                        totalIcmsDiferencial: fprod.TotalIcmsDiferimento,
                        ibsCbsCST: fprod.IbsCbsCST,
                        ibsCbsClassificacaoTributaria: fprod.IbsCbsClassificacaoTributaria,
                        ibsAliquotaEstadual: fprod.IbsAliquotaEstadual,
                        ibsAliquotaEstadualReducao: fprod.IbsAliquotaEstadualReducao,
                        ibsAliquotaMunicipal: fprod.IbsAliquotaMunicipal,
                        ibsAliquotaMunicipalReducao: fprod.IbsAliquotaMunicipalReducao,
                        cbsAliquota: fprod.CbsAliquota,
                        cbsAliquotaReducao: fprod.CbsAliquotaReducao
                        ));
            }

            // Payments are numbered from 1 on their own, not continuing after the products.
            seq = 0;

            fiscal.Pagamentos = new List<FiscalPagamento>();
            foreach (FiscalPagamentoCommand pag in message.Pagamentos)
            {
                seq++;
                // Sequence is cast to byte. In the default unchecked context a 256th payment would
                // wrap to 0, so payment lists are expected to stay under 256 entries.
                FiscalPagamento fpg = new FiscalPagamento(id: System.Guid.NewGuid(), fiscalId: fiscal.Id, sequencia: (byte)seq, formaPagamento: pag.FormaPagamento, valor: pag.Valor, recebido: pag.Recebido);

                // A card record is created only when card data was supplied. It uses the payment's
                // new Id as its key, so it can only be built after fpg exists.
                if (pag.PagamentoCartao != null)
                {
                    fpg.FiscalPagamentoCartao = new FiscalPagamentoCartao(fiscalPagamentoId: fpg.Id, adquirenteId: pag.PagamentoCartao.AdquirenteId, tipoIntegracao: pag.PagamentoCartao.TipoIntegracao, nSU: pag.PagamentoCartao.NSU, numeroAutorizacao: pag.PagamentoCartao.NumeroAutorizacao);
                }

                fiscal.Pagamentos.Add(fpg);
            }

            // One link row per sale id ties this note to the sales it covers; an empty VendasId
            // gives no links.
            fiscal.FiscalPedidos = new List<FiscalPedido>();
            foreach (System.Guid vendaId in message.VendasId)
            {
                fiscal.FiscalPedidos.Add(new FiscalPedido(id: System.Guid.NewGuid(), fiscalId: fiscal.Id, vendaId: vendaId));
            }
            
            // Each string is stored as an access key of another document that this note refers to,
            // with no format check here.
            fiscal.ReferenciasNFe = new List<FiscalReferenciaNFe>();
            foreach (string referenciaNFe in message.ReferenciaNFe)
            {
                fiscal.ReferenciasNFe.Add(new FiscalReferenciaNFe(id: System.Guid.NewGuid(), fiscalId: fiscal.Id, chaveAcesso: referenciaNFe));
            }

            // Attached so that the entry is saved with the note. It is also read below when the
            // company counter is updated, through fiscal.Lancamento.EmpresaId.
            fiscal.Lancamento = lancamento;

            // Created empty here and filled with exactly one record near the end, after the
            // transport data.
            fiscal.FiscalChavesAcesso = new List<FiscalChaveAcesso>();

            // Carrier data whose name is missing or empty is dropped entirely, and Transportadora
            // stays unset even if the other fields were filled.
            if(message.Transportadora != null && !System.String.IsNullOrEmpty(message.Transportadora?.Nome)){
                fiscal.Transportadora = new FiscalTransportadora(
                    fiscalId: fiscal.Id,
                    cPF_CNPJ: message.Transportadora?.CPF_CNPJ,
                    nome: message.Transportadora?.Nome,
                    iE: message.Transportadora?.IE,
                    endereco: message.Transportadora?.Endereco,
                    cidade: message.Transportadora?.Cidade,
                    uF: message.Transportadora?.UF
                );                
            }   

            // Vehicle data is kept only when a plate is given; a blank plate discards driver name,
            // CPF and UF as well.
            if(message.TransportadoraVeiculo != null && !System.String.IsNullOrEmpty(message.TransportadoraVeiculo?.Placa)){
                fiscal.TransportadoraVeiculo = new FiscalTransportadoraVeiculo(
                    fiscalId: fiscal.Id,
                    placa: message.TransportadoraVeiculo?.Placa,
                    uF: message.TransportadoraVeiculo?.UF,
                    nomeMotorista: message.TransportadoraVeiculo?.NomeMotorista,
                    cPFMotorista: message.TransportadoraVeiculo?.CPFMotorista
                );
            }      

            // Volumes is assigned only when the message has a volume list; a null list leaves the
            // property as the Fiscal constructor set it.
            if(message.TransportadoraVolumes is not null){
                fiscal.Volumes = new List<FiscalTransportadoraVolume>();
                foreach(FiscalTransportadoraVolumeCommand transportVolume in message.TransportadoraVolumes){
                    FiscalTransportadoraVolume volume = new FiscalTransportadoraVolume(
                        System.Guid.NewGuid(),
                        fiscalId : fiscal.Id,
                        quantidade : transportVolume.Quantidade,
                        especie : transportVolume.Especie,
                        marca : transportVolume.Marca,
                        numeracao : transportVolume.Numeracao,
                        pesoBruto : transportVolume.PesoBruto,
                        pesoLiquido : transportVolume.PesoLiquido
                        );
                        // Seals always get a list, even when the command has none: the ?. operator
                        // skips ForEach for a null Lacres, leaving an empty list instead of null.
                        volume.Lacres = new List<FiscalTransportadoraVolumeLacre>();   
                        transportVolume.Lacres?.ForEach((string x)=>{
                            volume.Lacres.Add(new FiscalTransportadoraVolumeLacre(
                                System.Guid.NewGuid(),
                                fiscalTransportadoraVolumeId : volume.Id,
                                lacre : x
                            ));
                        });                     
                        fiscal.Volumes.Add(volume);
                }
            }

            // The single access-key record takes its lote from the note's CodigoChave and a fixed
            // batch protocol of "SAT". Key, protocol, authorization date and digest are copied
            // from the message as given.
            fiscal.FiscalChavesAcesso.Add(
                new FiscalChaveAcesso(
                    id: System.Guid.NewGuid(),
                    fiscalId: fiscal.Id,
                    lote: fiscal.CodigoChave,
                    loteProtocolo: "SAT",
                    chaveAcesso: message.ChaveAcesso,
                    protocolo: message.Protocolo,
                    dataAutorizacao: message.DataAutorizacao,
                    digestValue: message.DigestValue
                )
            );

            // Validation runs on the finished graph. On failure the errors are raised as
            // notifications and the method returns before the try block, so neither Commit nor
            // Rollback runs.
            if (!NotaValida(fiscal))
            {
                return;
            }

            // The finally block runs Commit even when the counter update or Inserir throws. The
            // exception still propagates after Commit or Rollback has run.
            try
            {
                // Only model "55" and model "65" advance a company counter (NFe and NFCe
                // respectively); any other model saves the note without touching it. The counter
                // is staged before Inserir, so both changes go into the same Commit.
                if (message.AtualizarNumeroNotaEmpresa)
                {
                    if (fiscal.Modelo == "55")
                    {
                        _empresaRepository.AtualizarNumeroNotaNFe(
                            notaNumeroSerie: new NotaNumeroSerie(numero: fiscal.NumeroNota, serie: fiscal.Serie),
                            empresaId: fiscal.Lancamento.EmpresaId
                        );
                    }
                    else if (fiscal.Modelo == "65")
                    {
                        _empresaRepository.AtualizarNumeroNotaNFCe(
                            notaNumeroSerie: new NotaNumeroSerie(numero: fiscal.NumeroNota, serie: fiscal.Serie),
                            empresaId: fiscal.Lancamento.EmpresaId
                        );
                    }
                }

                _fiscalRepository.Inserir(fiscal);
            }
            finally
            {
                // Commit reports failure by returning false rather than by throwing, so the
                // explicit Rollback is what discards the staged note and counter.
                if (!this.Commit())
                {
                    Rollback();
                }
            }
        }

        /// <summary>
        /// Returns the note's own EhValido result. On false it passes the entity's ValidationResult
        /// to the base class, which turns each error into a notification for the caller.
        /// </summary>
        private bool NotaValida(Fiscal nota)
        {
            if (nota.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(nota.ValidationResult);
            return false;
        }

        /// <summary>
        /// Gives the next number and series for a model. Model "59" returns 0/0 without querying;
        /// "55" starts from the last authorized NFe; any other model starts from the last
        /// authorized NFCe. The repository result must not be null, since Incrementar is called on
        /// it directly.
        /// </summary>
        private NotaNumeroSerie NotaNumeroSerie(string modelo)
        {
            if (modelo == "59")
            {
                return new NotaNumeroSerie(0, 0);
            }

            NotaNumeroSerie numeroSerie = null;

            if (modelo == "55")
            {
                numeroSerie = _empresaRepository.UltimaNFeAutorizada(LoginCache.Empresa.Id);
            }
            else
            {
                numeroSerie = _empresaRepository.UltimaNFCeAutorizada(LoginCache.Empresa.Id);
            }

            numeroSerie.Incrementar();

            return numeroSerie;
        }

        /// <summary>
        /// Any caller that sends this command gets a NotSupportedException.
        /// </summary>
        public void Handle(AtualizarFiscalCommand message)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Deleting through this handler is not supported; the exception reaches the sender.
        /// </summary>
        public void Handle(EliminarFiscalCommand message)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Loads the note by id and overwrites number and series without checking the company
        /// counter or validating. An unknown id gives null and a NullReferenceException on the next
        /// line.
        /// </summary>
        public void Handle(FiscalAtualizarNumeroSerieCommand message)
        {
            Fiscal fiscal = _fiscalRepository.RecuperarPorId(message.Id);

            fiscal.AlterarNumeroNota(message.NumeroNota);
            fiscal.AlterarSerie(message.Serie);

            _fiscalRepository.Atualizar(fiscal);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// An event gets its own Lancamento for the current user and company and a new id. It is
        /// linked to an existing note only through message.FiscalId, which is not looked up here.
        /// </summary>
        public void Handle(InserirFiscalEventoCommand message)
        {
            Lancamento lancamento = new Lancamento(
                    id: System.Guid.NewGuid(),
                    usuarioId: LoginCache.UsuarioId,
                    empresaId: LoginCache.Empresa.Id,
                    dataLancamento: System.DateTime.Now
                );

            FiscalEvento fiscalEvento = new FiscalEvento(
                    id: System.Guid.NewGuid(),
                    fiscalId: message.FiscalId,
                    lancamentoId: lancamento.Id,
                    codigoEvento: message.CodigoEvento,
                    sequencial: message.Sequencial,
                    data: message.Data,
                    conteudoXml: message.ConteudoXml
                );

            // Attached so that the entry row is saved together with the event.
            fiscalEvento.Lancamento = lancamento;

            _fiscalRepository.InserirEvento(fiscalEvento);

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// The only handler that opens a transaction explicitly. Loading, the situation change, the
        /// optional stock reversal and the update all happen after BeginTransaction.
        /// </summary>
        public void Handle(AtualizarSituacaoFiscalNota message)
        {
            BeginTransaction();

            Fiscal nota = _fiscalRepository.RecuperarPorId(message.FiscalId);
            nota.AlteraSituacaoDocumento(message.Situacao);

            // The note's nature decides whether stock is reversed. A missing nature throws at the
            // Id check when the situation is Cancelado.
            var natureza = _naturezaRepository.RecuperarPorId(nota.FiscalNaturezaId);

            // Reversal happens only when all three hold: the new situation is Cancelado, the
            // nature is not the factory's sale nature, and the nature has a stock movement group.
            // For example, cancelling an Entrada note of 5 units under a transfer nature with a
            // group sends a Saida movement of 5 units.
            if (message.Situacao == EFiscalSituacaoDocumento.Cancelado)
                if (natureza.Id != FiscalNatureza.Factory.VendaId())
                    if (natureza.MovimentacaoEstoqueGrupoId != null)
                    {
                        // The direction is inverted: Entrada becomes Saida, and every other
                        // operation becomes Entrada. The movement is labeled with the note number,
                        // and the final false is passed through to the movement command as given.
                        InserirMovimentacaoCommand movimentacaoEstorno = new InserirMovimentacaoCommand(
                                id: System.Guid.NewGuid(),
                                movimentacaoGrupoId: natureza.MovimentacaoEstoqueGrupoId.Value,
                                operacao: (nota.Operacao == EFiscalTipoOperacao.Entrada) ? EFiscalTipoOperacao.Saida : EFiscalTipoOperacao.Entrada,
                                $"CANCELAMENTO DE NOTA FISCAL {nota.NumeroNota}",
                                false
                            );

                        // Each product's id, quantity and unit price is copied as one movement
                        // line, in the note's product order.
                        nota.Produtos.ToList().ForEach(x => movimentacaoEstorno.Produtos.Add(new MovimentacaoProdutoCommand(
                                produtoId: x.ProdutoId,
                                quantidade: x.Quantidade,
                                preco: x.Preco
                            )));

                        // The reversal is sent before this handler's Atualizar and Commit. What
                        // the movement handler writes is therefore handled by that handler, not by
                        // the Rollback below.
                        _bus.SendCommand(movimentacaoEstorno);
                    }

            // The situation change is saved whether or not a reversal was sent.
            _fiscalRepository.Atualizar(nota);

            if (!Commit())
            {
                Rollback();
            }
        }

        public void Handle(InserirFiscalUrlCommand message)
        {
            // Each entry is an upsert keyed by UF, model and environment. All inserts and updates
            // from one message share the single Commit after the loop, so one failed Commit
            // discards the whole list.
            foreach (FiscalUrlCommand fctUrl in message.Urls)
            {
                var fiscalUrl = _fiscalRepository.RecuperarUrlsWebServiceModelo(uf: fctUrl.Uf, modelo: fctUrl.Modelo, ambiente: fctUrl.Ambiente);
                if (fiscalUrl == null)
                {
                    _fiscalRepository.InserirFiscalUrl(
                        new FiscalUrl(
                            id: System.Guid.NewGuid(),
                            uf: fctUrl.Uf,
                            ambiente: fctUrl.Ambiente,
                            formaEnvio: fctUrl.FormaEnvio,
                            modelo: fctUrl.Modelo,
                            urlNfeAutorizacao: fctUrl.UrlNfeAutorizacao,
                            urlNfeConsulta: fctUrl.UrlNfeConsulta,
                            urlNfeInutilizacao: fctUrl.UrlNfeInutilizacao,
                            urlNfeRecepcaoEvento: fctUrl.UrlNfeRecepcaoEvento,
                            urlNfeRetAutorizacao: fctUrl.UrlNfeRetAutorizacao,
                            urlNfeStatusServico: fctUrl.UrlNfeStatusServico,
                            urlDanfe: fctUrl.UrlDanfe,
                            urlQrcode: fctUrl.UrlQrcode,
                            urlConsultaCadastro: fctUrl.UrlConsultaCadastro
                        )
                    );
                }
                else
                {
                    // The existing Id is kept, so an update replaces the URL values of that row
                    // instead of creating another row for the same state, model and environment; a
                    // list without a taxpayer-query address keeps the stored one.
                    _fiscalRepository.AtualizarFiscalUrl(
                        new FiscalUrl(
                            id: fiscalUrl.Id,
                            uf: fctUrl.Uf,
                            ambiente: fctUrl.Ambiente,
                            formaEnvio: fctUrl.FormaEnvio,
                            modelo: fctUrl.Modelo,
                            urlNfeAutorizacao: fctUrl.UrlNfeAutorizacao,
                            urlNfeConsulta: fctUrl.UrlNfeConsulta,
                            urlNfeInutilizacao: fctUrl.UrlNfeInutilizacao,
                            urlNfeRecepcaoEvento: fctUrl.UrlNfeRecepcaoEvento,
                            urlNfeRetAutorizacao: fctUrl.UrlNfeRetAutorizacao,
                            urlNfeStatusServico: fctUrl.UrlNfeStatusServico,
                            urlDanfe: fctUrl.UrlDanfe,
                            urlQrcode: fctUrl.UrlQrcode,
                            urlConsultaCadastro: string.IsNullOrEmpty(fctUrl.UrlConsultaCadastro) ? fiscalUrl.UrlConsultaCadastro : fctUrl.UrlConsultaCadastro
                        )
                    );
                }
            }

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Finds the key record by the access key itself and, if that fails, takes the first key
        /// record of message.FiscalId. A null LoteProtocolo is stored as "N". If neither lookup
        /// finds a record, FirstOrDefault returns null and Atualizar throws.
        /// </summary>
        public void Handle(AtualizarFiscalChaveAcessoCommand message)
        {
            FiscalChaveAcesso ftChaveAcesso = _fiscalRepository.RecuperarChaveAcessoPorChaveAcesso(message.ChaveAcesso);
            if (ftChaveAcesso != null)
            {
                // All four authorization fields are overwritten, including the access key, which
                // can differ from the stored one only when the record was found by fiscal id.
                ftChaveAcesso.Atualizar(
                    chaveAcesso: message.ChaveAcesso,
                    protocolo: message.Protocolo,
                    dataAutorizacao: message.DataAutorizacao,
                    digestValue: message.DigestValue,
                    loteProtocolo: message.LoteProtocolo == null? "N" : message.LoteProtocolo
                );
                _fiscalRepository.AtualizarChaveAcesso(ftChaveAcesso);
            }
            else
            {
                // This fallback covers notes whose stored key does not yet match the authorized
                // one. It takes the first record when a note has several.
                ftChaveAcesso = _fiscalRepository.RecuperarChaveAcessoPorFiscalId(message.FiscalId).FirstOrDefault();
                ftChaveAcesso.Atualizar(
                    chaveAcesso: message.ChaveAcesso,
                    protocolo: message.Protocolo,
                    dataAutorizacao: message.DataAutorizacao,
                    digestValue: message.DigestValue,
                    loteProtocolo: message.LoteProtocolo == null? "N" : message.LoteProtocolo
                );
                _fiscalRepository.AtualizarChaveAcesso(ftChaveAcesso);
            }

            // The XML backup is an upsert keyed by access key. New backups are stamped with the
            // note date, the logged-in company and EEmissaoXml.Propria; existing ones keep those
            // values and only get new compressed content.
            BackupArquivoXml backupArquivoXml = _backupArquivoXmlRepository.RecuperarPorChaveAcesso(message.ChaveAcesso);
            if (backupArquivoXml == null)
            {
                backupArquivoXml = new BackupArquivoXml(message.ChaveAcesso, message.DataNota, LoginCache.Empresa.Id, EEmissaoXml.Propria);
                backupArquivoXml.CompactarConteudoXml(message.ConteudoXml);
                _backupArquivoXmlRepository.Inserir(backupArquivoXml);                
            }
            else
            {
                backupArquivoXml.CompactarConteudoXml(message.ConteudoXml);
                _backupArquivoXmlRepository.Atualizar(backupArquivoXml);
            }

            // The key update and the backup are committed together, so a failed Commit rolls back
            // both.
            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Records an authorization with no XML: the key record is found as above, keeps its batch
        /// protocol, and no backup is written.
        /// </summary>
        public void Handle(FiscalChaveAcessoCommand message)
        {
            FiscalChaveAcesso ftChaveAcesso = _fiscalRepository.RecuperarChaveAcessoPorChaveAcesso(message.ChaveAcesso)
                ?? _fiscalRepository.RecuperarChaveAcessoPorFiscalId(message.FiscalId).FirstOrDefault();
            // Unlike the variant with XML, a record missing under both lookups raises a "FiscalId"
            // notification and returns before Commit, so nothing is written.
            if (ftChaveAcesso == null)
            {
                _bus.RaiseEvent(new DomainNotification("FiscalId", "Documento fiscal não encontrado para registrar a autorização!"));
                return;
            }

            // The current LoteProtocolo is passed back in, so this path never applies the "N"
            // default used by the variant with XML.
            ftChaveAcesso.Atualizar(
                chaveAcesso: message.ChaveAcesso,
                protocolo: message.Protocolo,
                dataAutorizacao: message.DataAutorizacao,
                digestValue: message.DigestValue,
                loteProtocolo: ftChaveAcesso.LoteProtocolo
            );
            _fiscalRepository.AtualizarChaveAcesso(ftChaveAcesso);

            if (!Commit())
            {
                Rollback();
            }
        }
    }

    /// <summary>
    /// Read-only row for listing notes: the public constructor sets all twelve values, and the
    /// protected parameterless one lets subclasses or reflection-based mappers create an empty
    /// instance. VendaId is nullable, so a row can describe a note with no linked sale.
    /// </summary>
    public class FiscalConsultaCommand
    {
        protected FiscalConsultaCommand() { }
        public FiscalConsultaCommand(System.Guid fiscalId, string tipo, string chaveAcesso, System.DateTime dataNota, int numeroNota, System.Guid pessoaId, string destinatario, string natureza, decimal totalNota, EFiscalTipoOperacao operacao, EFiscalSituacaoDocumento situacao, System.Guid? vendaId)
        {
            this.FiscalId = fiscalId;
            this.Tipo = tipo;
            this.ChaveAcesso = chaveAcesso;
            this.DataNota = dataNota;
            this.NumeroNota = numeroNota;
            this.PessoaId = pessoaId;
            this.Destinatario = destinatario;
            this.Natureza = natureza;
            this.TotalNota = totalNota;
            this.Operacao = operacao;
            this.Situacao = situacao;
            this.VendaId = vendaId;
        }

        public System.Guid FiscalId { get; private set; }
        public string Tipo { get; private set; }
        public string ChaveAcesso { get; private set; }
        public System.DateTime DataNota { get; private set; }
        public int NumeroNota { get; private set; }
        public System.Guid PessoaId { get; private set; }
        public string Destinatario { get; private set; }
        public string Natureza { get; private set; }
        public decimal TotalNota { get; private set; }
        public EFiscalTipoOperacao Operacao { get; private set; }
        public EFiscalSituacaoDocumento Situacao { get; private set; }
        public System.Guid? VendaId { get; private set; }
    }

    /// <summary>
    /// Search filter. Company, date range and the optional person and product are fixed at
    /// construction, while the NFe, NFCe and Sat switches are set afterwards and start as false.
    /// </summary>
    public class FiscalConsultaFiltroCommand
    {
        public FiscalConsultaFiltroCommand(byte empresaId, System.DateTime dataInicial, System.DateTime dataFinal, System.Guid? pessoaId, System.Guid? produtoId)
        {
            this.EmpresaId = empresaId;
            this.DataInicial = dataInicial;
            this.DataFinal = dataFinal;
            this.PessoaId = pessoaId;
            this.ProdutoId = produtoId;
        }

        public bool NFe { get; set; }
        public bool NFCe { get; set; }
        public bool Sat { get; set; }
        public byte EmpresaId { get; private set; }
        public System.DateTime DataInicial { get; private set; }
        public System.DateTime DataFinal { get; private set; }
        public System.Guid? PessoaId { get; private set; }
        public System.Guid? ProdutoId { get; private set; }
    }

    /// <summary>
    /// Card details for one payment. The insert handler copies all four values into a
    /// FiscalPagamentoCartao keyed by the payment's new id.
    /// </summary>
    public class FiscalPagamentoCartaoCommand
    {
        public FiscalPagamentoCartaoCommand(System.Guid adquirenteId, ECartaoTipoIntegracao tipoIntegracao, string nsu, string numeroAutorizacao)
        {
            this.AdquirenteId = adquirenteId;
            this.TipoIntegracao = tipoIntegracao;
            this.NSU = nsu;
            this.NumeroAutorizacao = numeroAutorizacao;
        }

        public System.Guid AdquirenteId { get; private set; }
        public ECartaoTipoIntegracao TipoIntegracao { get; private set; }
        public string NSU { get; private set; }
        public string NumeroAutorizacao { get; private set; }
    }

    /// <summary>
    /// One payment line of the insert command. Valor and Recebido are copied unchanged, and
    /// PagamentoCartao stays settable so card data can be attached after construction; null means
    /// no card record.
    /// </summary>
    public class FiscalPagamentoCommand
    {
        public FiscalPagamentoCommand(EFormaPagamentoNota formaPagamento, decimal valor, decimal recebido)
        {
            this.FormaPagamento = formaPagamento;
            this.Valor = valor;
            this.Recebido = recebido;
        }

        public EFormaPagamentoNota FormaPagamento { get; private set; }
        public decimal Valor { get; private set; }
        public decimal Recebido { get; private set; }
        public FiscalPagamentoCartaoCommand PagamentoCartao { get; set; }
    }
    
    /// <summary>
    /// One product line of the insert command, mapped field by field onto FiscalProduto; its
    /// position in the list becomes the item sequence.
    /// </summary>
    public class FiscalProdutoCommand
    {
        /// <summary>
        /// Parameters are positional as well as named. baseIcmsIss comes before aliquotaIcmsIss and
        /// reducaoBaseCalculoIcms, so callers that pass arguments by position must follow this
        /// exact order.
        /// </summary>
        public FiscalProdutoCommand(
            System.Guid produtoId,
            string codigoBarra,
            string sku,
            string descricao,
            EFiscalTributo tributo,
            string codigoAnp,
            DRAMEREL.Domain.Cadastros.Enums.EOrigemMercadoria origemMercadoria,
            string cstIcms,
            string cfop,
            string ncm,
            string cest,
            decimal quantidade,
            string unidade,
            decimal preco,
            decimal totalBruto,
            decimal desconto,
            decimal frete,
            decimal outros,
            decimal baseIcmsIss,
            decimal aliquotaIcmsIss,
            decimal reducaoBaseCalculoIcms,
            decimal totalIcmsIss,
            decimal baseCalculoIpi,
            decimal aliquotaIpi,
            decimal totalIpi,
            EFiscalCstPisCofinsGeral cstPisCofins,
            decimal basePisCofins,
            decimal aliquotaPis,
            decimal totalPis,
            decimal aliquotaCofins,
            decimal totalCofins,
            decimal baseII,
            decimal aliquotaII,
            decimal totalII,
            decimal tributosFederal,
            decimal tributosEstadual,
            decimal tributosMunicipal,
            decimal ivaSt,
            decimal baseIcmsSt,
            decimal aliquotaIcmsSt,
            decimal totalIcmsSt,
            decimal aliquotaFCP,
            decimal totalFCP,

            decimal aliquotaIcmsAproveitado,
            decimal creditoIcmsAproveitado,
            string lote,
            System.DateTime? dataValidade,
            System.DateTime? dataFabricacao,
            decimal totalLiquido,
            decimal aliquotaIcmsDiferimento,
            decimal totalIcmsDiferimento,
            string ibsCbsCST,
            string ibsCbsClassificacaoTributaria,
            decimal ibsAliquotaEstadual,
            decimal ibsAliquotaEstadualReducao,
            decimal ibsAliquotaMunicipal,
            decimal ibsAliquotaMunicipalReducao,
            
            decimal cbsAliquota,
            decimal cbsAliquotaReducao
        )
        {
            this.ProdutoId = produtoId;
            this.CodigoBarra = codigoBarra;
            this.Sku = sku;
            this.Descricao = descricao;
            this.Tributo = tributo;
            this.CodigoAnp = codigoAnp;
            this.OrigemMercadoria = origemMercadoria;
            this.CstIcms = cstIcms;
            this.Cfop = cfop;
            this.Ncm = ncm;
            this.Cest = cest;
            this.Quantidade = quantidade;
            this.Unidade = unidade;
            this.Preco = preco;
            this.TotalBruto = totalBruto;
            this.Desconto = desconto;
            this.Frete = frete;
            this.Outros = outros;
            this.BaseIcmsIss = baseIcmsIss;
            this.AliquotaIcmsIss = aliquotaIcmsIss;
            this.ReducaoBaseCalculoIcms = reducaoBaseCalculoIcms;
            this.TotalIcmsIss = totalIcmsIss;
            this.BaseCalculoIpi = baseCalculoIpi;
            this.AliquotaIpi = aliquotaIpi;
            this.TotalIpi = totalIpi;
            this.CstPisCofins = cstPisCofins;
            this.BasePisCofins = basePisCofins;
            this.AliquotaPis = aliquotaPis;
            this.TotalPis = totalPis;
            this.AliquotaCofins = aliquotaCofins;
            this.TotalCofins = totalCofins;
            this.BaseII = baseII;
            this.AliquotaII = aliquotaII;
            this.TotalII = totalII;
            this.TributosFederal = tributosFederal;
            this.TributosEstadual = tributosEstadual;
            this.TributosMunicipal = tributosMunicipal;
            this.IvaSt = ivaSt;
            this.BaseIcmsSt = baseIcmsSt;
            this.AliquotaIcmsSt = aliquotaIcmsSt;
            this.TotalIcmsSt = totalIcmsSt;
            this.AliquotaFCP = aliquotaFCP;
            this.TotalFCP = totalFCP;
            this.AliquotaIcmsAproveitado = aliquotaIcmsAproveitado;
            this.CreditoIcmsAproveitado = creditoIcmsAproveitado;
            this.Lote = lote;
            this.DataValidade = dataValidade;
            this.DataFabricacao = dataFabricacao;
            this.TotalLiquido = totalLiquido;
            this.AliquotaIcmsDiferimento = aliquotaIcmsDiferimento;
            this.TotalIcmsDiferimento = totalIcmsDiferimento;
            this.IbsCbsCST = ibsCbsCST;
            this.IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
            this.IbsAliquotaEstadual = ibsAliquotaEstadual;
            this.IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
            this.IbsAliquotaMunicipal = ibsAliquotaMunicipal;
            this.IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
            this.CbsAliquota = cbsAliquota;
            this.CbsAliquotaReducao = cbsAliquotaReducao;
        }

        public System.Guid ProdutoId { get; private set; }
        public string CodigoBarra { get; private set; }
        public string Sku { get; private set; }
        public string Descricao { get; private set; }
        public EFiscalTributo Tributo { get; private set; }
        public string CodigoAnp { get; private set; }
        public DRAMEREL.Domain.Cadastros.Enums.EOrigemMercadoria OrigemMercadoria { get; private set; }
        public string CstIcms { get; private set; }
        public string Cfop { get; private set; }
        public string Ncm { get; private set; }
        public string Cest { get; private set; }
        public decimal Quantidade { get; private set; }
        public string Unidade { get; private set; }
        public decimal Preco { get; private set; }
        public decimal TotalBruto { get; private set; }
        public decimal Desconto { get; private set; }
        public decimal Frete { get; private set; }
        public decimal Outros { get; private set; }
        public decimal BaseIcmsIss { get; private set; }
        public decimal AliquotaIcmsIss { get; private set; }
        public decimal TotalIcmsIss { get; private set; }
        public decimal ReducaoBaseCalculoIcms { get; private set; }
        public decimal BaseCalculoIpi { get; private set; }
        public decimal AliquotaIpi { get; private set; }
        public decimal TotalIpi { get; private set; }
        public EFiscalCstPisCofinsGeral CstPisCofins { get; private set; }
        public decimal BasePisCofins { get; private set; }
        public decimal AliquotaPis { get; private set; }
        public decimal TotalPis { get; private set; }
        public decimal AliquotaCofins { get; private set; }
        public decimal TotalCofins { get; private set; }
        public decimal BaseII { get; private set; }
        public decimal AliquotaII { get; private set; }
        public decimal TotalII { get; private set; }
        public decimal TributosFederal { get; private set; }
        public decimal TributosEstadual { get; private set; }
        public decimal TributosMunicipal { get; private set; }
        public decimal IvaSt { get; private set; }
        public decimal BaseIcmsSt { get; private set; }
        public decimal AliquotaIcmsSt { get; private set; }
        public decimal TotalIcmsSt { get; private set; }
        public decimal AliquotaFCP { get; private set; }
        public decimal TotalFCP { get; private set; }

        public decimal AliquotaIcmsAproveitado { get; private set; }
        public decimal CreditoIcmsAproveitado { get; private set; }
        public string Lote { get; private set; }
        public System.DateTime? DataValidade { get; private set; }
        public System.DateTime? DataFabricacao { get; private set; }
        public decimal TotalLiquido { get; private set; }
        public decimal AliquotaIcmsDiferimento { get; private set; }
        public decimal TotalIcmsDiferimento { get; private set; }
        public string IbsCbsCST { get; private set; }
        public string IbsCbsClassificacaoTributaria { get; private set; }

        public decimal CbsAliquota { get; private set; }
        public decimal CbsAliquotaReducao { get; private set; }
        
        public decimal IbsAliquotaEstadual { get; private set; }
        public decimal IbsAliquotaEstadualReducao { get; private set; }
        
        public decimal IbsAliquotaMunicipal { get; private set; }
        public decimal IbsAliquotaMunicipalReducao { get; private set; }
    }

    /// <summary>
    /// Carrier data for the insert command. The handler keeps it only when Nome is non-empty and
    /// copies the other five strings unchanged.
    /// </summary>
    public class FiscalTransportadoraCommand{
        public FiscalTransportadoraCommand(
            string cPF_CNPJ,
            string nome,
            string iE,
            string endereco,
            string cidade,
            string uF
        ){
            this.CPF_CNPJ = cPF_CNPJ;
            this.Nome = nome;
            this.IE = iE;
            this.Endereco = endereco;
            this.Cidade = cidade;
            this.UF = uF;
        }
        public string CPF_CNPJ { get; private set; }
        public string Nome { get; private set; }
        public string IE { get; private set; }
        public string Endereco { get; private set; }
        public string Cidade { get; private set; }
        public string UF { get; private set; }
    }
}
