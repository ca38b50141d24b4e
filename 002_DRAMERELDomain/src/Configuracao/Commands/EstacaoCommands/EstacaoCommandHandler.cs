/*
 * Applies the station commands: insert, update, delete and the per-company certificate serial
 * update. Insert and update each build a complete Estacao from the command and validate it through
 * EstacaoValida. They then write the station and its certificates through IEstacaoRepository,
 * raising an inserted or updated event only when Commit succeeds. Delete raises its event the same
 * way. The certificate-serial handler instead calls Rollback when Commit fails and raises nothing.
 * Certificates are keyed by station id plus EmpresaId throughout.
 */
using System;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Configuracao.Events;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

namespace DRAMEREL.Domain.Configuracao.Commands.EstacaoCommands
{
    public class EstacaoCommandHandler :
        CommandHandler,
        IHandler<InserirEstacaoCommand>,
        IHandler<AtualizarEstacaoCommand>,
        IHandler<EliminarEstacaoCommand>,
        IHandler<AtualizarEstacaoCertificadoCommand>
    {
        private IEstacaoRepository _repository;
        /// <summary>
        /// The same bus is also given to the base class. It is kept here to raise the station
        /// events after a successful commit.
        /// </summary>
        private IBus _bus;

        public EstacaoCommandHandler(
            IEstacaoRepository repository,
            IUnitOfWork uow,
            IBus bus,

            IDomainNotificationHandler<DomainNotification> notifications
        ) : base(uow, bus, notifications)
        {
            _repository = repository;
            _bus = bus;
        }


        /// <summary>
        /// The caixa for a new station comes from LoginCache.CaixaId, not from the command's
        /// CaixaId.
        /// </summary>
        public void Handle(InserirEstacaoCommand message)
        {
            var estacao = new Estacao(
                message.Id,
                message.NomeEstacao,
                LoginCache.CaixaId,
                message.TipoDocumentoFiscal,
                message.ImpressoraFiscal,
                message.ImpressoraCozinha,
                message.CertificadoSerialNumber,
                message.CertificadoSenha,
                message.SatCodigoAtivacao,
                message.SatNumeroCaixa,
                message.UltimoLogin,
                message.TipoTef,
                message.TefIdEmpresa,
                message.TefIdFilial,
                message.TefPdv,
                message.TefIpServidor,
                message.TefPortaPinpad,
                message.LayoutImpressao,
                message.ImpressoraSistema,
                message.BalancaCheckout,
                message.ReciboImpressoBobinaFiscal,
                message.UsuarioDefaultId,
                message.AutoAtendimento,
                message.Gaveta,
                message.PastaTef,
                message.ExeTef,
                message.ProtocoloBalancaCheckout
            );

            if (!EstacaoValida(estacao))
            {
                return;
            }

            // Certificates are attached to the new station before Inserir, so they are written in
            // the same commit. Each one is keyed by message.Id and its own EmpresaId.
            estacao.Certificados = new List<EstacaoCertificadoEmpresa>();
            message.Certificados.ForEach(x => estacao.Certificados.Add(new EstacaoCertificadoEmpresa(message.Id, x.EmpresaId, x.CertificadoSerialNumber, x.CertificadoSenha)));

            _repository.Inserir(estacao);

            // A failed commit raises no event and, unlike the certificate handler, makes no
            // Rollback call.
            if (Commit())
                _bus.RaiseEvent(new EstacaoInseridaEvent());
        }

        public void Handle(AtualizarEstacaoCommand message)
        {
            // The stored station is loaded only to read its CaixaId. An existing caixa is kept;
            // message.CaixaId is used only when the stored value is null. Example: stored null and
            // message X gives X; stored Y and message X gives Y.
            var estacaoAntiga = _repository.RecuperarPorId(message.Id);

            Guid caixaId = Guid.Empty;
            if (estacaoAntiga.CaixaId.HasValue)
            {
                caixaId = estacaoAntiga.CaixaId.Value;
            }
            else
            {
                caixaId = message.CaixaId;
            }

            var estacao = new Estacao(
                 message.Id,
                 message.NomeEstacao,
                 caixaId,
                 message.TipoDocumentoFiscal,
                 message.ImpressoraFiscal,
                 message.ImpressoraCozinha,
                 message.CertificadoSerialNumber,
                 message.CertificadoSenha,
                 message.SatCodigoAtivacao,
                 message.SatNumeroCaixa,
                 message.UltimoLogin,
                 message.TipoTef,
                 message.TefIdEmpresa,
                 message.TefIdFilial,
                 message.TefPdv,
                 message.TefIpServidor,
                 message.TefPortaPinpad,
                 message.LayoutImpressao,
                 message.ImpressoraSistema,
                 message.BalancaCheckout,
                 message.ReciboImpressoBobinaFiscal,
                 message.UsuarioDefaultId,
                 message.AutoAtendimento,
                 message.Gaveta,
                 message.PastaTef,
                 message.ExeTef,
                 message.ProtocoloBalancaCheckout
            );

            if (!EstacaoValida(estacao))
            {
                return;
            }

            // The station is replaced by a new instance built from the message, so every field
            // except the resolved caixa comes from the command.
            _repository.Atualizar(estacao);

            // Upserts each listed certificate by station and company: an existing pair is rebuilt
            // from the command and updated, and a missing one is inserted. Companies not in the
            // list keep their stored certificate.
            foreach (var cert in message.Certificados)
            {
                if (_repository.RecuperarCertificadoPorEstacaoEmpresa(message.Id, cert.EmpresaId) != null)
                    _repository.AtualizarCertificado(new EstacaoCertificadoEmpresa(message.Id, cert.EmpresaId, cert.CertificadoSerialNumber, cert.CertificadoSenha));
                else
                    _repository.InserirCertificado(new EstacaoCertificadoEmpresa(message.Id, cert.EmpresaId, cert.CertificadoSerialNumber, cert.CertificadoSenha));
            }


            if (Commit())
                _bus.RaiseEvent(new EstacaoAtualizadaEvent());
        }

        /// <summary>
        /// Removes the station by id and raises EstacaoEliminadaEvent only when the commit
        /// succeeds.
        /// </summary>
        public void Handle(EliminarEstacaoCommand message)
        {
            _repository.Eliminar(message.Id);

            if (Commit())
                _bus.RaiseEvent(new EstacaoEliminadaEvent());
        }

        public void Handle(AtualizarEstacaoCertificadoCommand message)
        {
            // For an existing pair, only the serial number changes and the stored password is
            // kept. A new pair is inserted with an empty password, because this command carries
            // none.
            var estacaoCertificado = _repository.RecuperarCertificadoPorEstacaoEmpresa(message.EstacaoId, message.EmpresaId);

            if (estacaoCertificado == null)
            {
                _repository.InserirCertificado(new EstacaoCertificadoEmpresa(message.EstacaoId, message.EmpresaId, message.SerialNumber, string.Empty));

            }
            else
            {
                estacaoCertificado.AtualizarCertificadoSerialNumber(message.SerialNumber);
                _repository.AtualizarCertificado(estacaoCertificado);
            }

            if (!Commit())
            {
                Rollback();
            }
        }

        /// <summary>
        /// Shared gate for insert and update. On failure it forwards ValidationResult to
        /// NotificarValidacoesErro and returns false, so nothing is written.
        /// </summary>
        private bool EstacaoValida(Estacao estacao)
        {
            if (estacao.EhValido())
            {
                return true;
            }

            NotificarValidacoesErro(estacao.ValidationResult);

            return false;
        }
    }
}
