/*
 * Handles the four manifestation commands against one repository and the unit of work held by the
 * base CommandHandler. Insertion turns each note and each event into its own Manifestacao with a
 * fresh id, and may send an XML backup command on the bus. Deletion by id loads each record and
 * then removes it. The status command keeps one latest-status row per access key. Errors inside
 * the try blocks are raised as DomainNotification events instead of being thrown.
 */
using System;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Manifesto.Entities;
using DRAMEREL.Domain.Manifesto.Repositories;
using Include.Core.Helper;
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands;

namespace DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands
{
    public class ManifestacaoCommandHandler : CommandHandler, IHandler<InserirManifestacoesCommand>,
                                                              IHandler<EliminarManifestacoesPorIdCommand>,
                                                              IHandler<EliminarTodasCommand>,
                                                              IHandler<ManifestacaoAtualizarStatusCommand>               
    {
        private IManifestacaoRepository _manifestacaoRapository;
        private IBus _bus;

        public ManifestacaoCommandHandler(IManifestacaoRepository manifestacaoRepostitory,
                                         IUnitOfWork uow,
                                         IBus bus,
                                         IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _manifestacaoRapository = manifestacaoRepostitory;
            _bus = bus;
        }

        public void Handle(InserirManifestacoesCommand message)
        {
            try
            {
                BeginTransaction();

                Manifestacao manifestacao;             

                foreach (var item in message.NFes)
                {
                    manifestacao = new Manifestacao(Guid.NewGuid(), item.Nsu, item.ChaveAcesso, item.DataEmissao, item.DataAutorizaco, item.TipoNota, item.CompraLancada, item.EmpresaId);
                    // The child uses the parent's id as its key. DownloadXml is true only when the
                    // command carried non-empty purchase XML.
                    manifestacao.ManifestacaoNFe = new ManifestacaoNFe(manifestacao.Id, new CPFCNPJ(item.Cnpj), item.IE, item.Emitente, item.TotalNota, item.DigestValue, item.SituacaoNota, item.SituacaoManifesto, !string.IsNullOrEmpty(item.XmlCompra));
                    _manifestacaoRapository.Inserir(manifestacao);

                    // A backup is requested only for a note that has XML and whose purchase is not
                    // yet launched. A note with XML and CompraLancada true is stored without a
                    // backup.
                    if (manifestacao.ManifestacaoNFe.DownloadXml && !manifestacao.CompraLancada)
                    {
                        _bus.SendCommand(new InserirBackupArquivoXmlCommand(item.ChaveAcesso, item.DataEmissao, item.EmpresaId, EEmissaoXml.Terceiros, item.XmlCompra));
                    }
                }

                foreach (var item in message.Eventos)
                {
                    manifestacao = new Manifestacao(Guid.NewGuid(), item.Nsu, item.ChaveAcesso, item.DataEmissao, item.DataAutorizaco, item.TipoNota, item.CompraLancada, item.EmpresaId);
                    // Events get an event child and no ManifestacaoNFe, so each record built here
                    // carries exactly one of the two children.
                    manifestacao.ManifestacaoEvento = new ManifestacaoEvento(manifestacao.Id, item.TipoEvento, item.Texto);
                    _manifestacaoRapository.Inserir(manifestacao);
                }
            }
            catch (Exception e)
            {
                // The error becomes a notification with the exception message appended after a
                // line break; the return still lets the finally block run.
                this._bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível inserir as notas para o registro de manifestação do destinatário!" + Strings.CrLf() + "Mensagem:" + e.Message));

                return;
            }
            finally
            {
                // This runs on both the normal and the error path, so Commit is attempted either
                // way, and Rollback follows only when Commit returns false.
                if (!base.Commit())
                {                    
                    Rollback();
                }
            }

        }

        public void Handle(EliminarManifestacoesPorIdCommand message)
        {
            // BeginTransaction is called before the try here, so a failure in it escapes to the
            // caller instead of being raised as a notification.
            BeginTransaction();
            try
            {
                foreach (var id in message.Ids)
                {
                    var manifestacao = _manifestacaoRapository.RecuperarPorId(id);
                    _manifestacaoRapository.Eliminar(manifestacao);
                }
            }
            catch (Exception e)
            {
                this._bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível eliminar as manifestações!" + Strings.CrLf() + "Mensagem: " + e.Message));

                return;
            }
            finally
            {
                if (!base.Commit())
                {
                    Rollback();
                }
            }
        }

        public void Handle(EliminarTodasCommand message)
        {
            // This method issues no transaction and no commit; the repository call is the whole
            // handler.
            _manifestacaoRapository.EliminarTodas();
        }

        /// <summary>
        /// Upserts the latest status for an access key. Unlike the other handlers it has no
        /// BeginTransaction and no try, so exceptions reach the caller.
        /// </summary>
        public void Handle(ManifestacaoAtualizarStatusCommand message)
        {
            var manifestacaoStatus = _manifestacaoRapository.RecuperarManifestacaoUltimoStatusPorChaveAcesso(message.ChaveAcesso);
            if (manifestacaoStatus == null)
            {
                manifestacaoStatus = new ManifestacaoUltimoStatus(message.ChaveAcesso, message.Status);
                _manifestacaoRapository.InserirManifestacaoUltimoStatus(manifestacaoStatus);
            }
            else
            {
                manifestacaoStatus.AtualizarStatus(message.Status);
                _manifestacaoRapository.AtualizarManifestacaoStatus(manifestacaoStatus);
            }
            if (!base.Commit())
            {
                Rollback();
            }
        }
    }
}
