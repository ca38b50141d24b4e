/*
 * Handles the insert, update and delete commands for XML backups. Insert looks up the access key,
 * creates the entity if it is missing, compresses the content, writes a plain copy to the
 * company's backup folder, validates, then inserts or updates. Update builds a fresh entity and
 * overwrites the stored one. Delete removes a record found by key. Each path ends with Commit and
 * calls Rollback when Commit returns false. Validation failures go to NotificarValidacoesErro.
 */
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.BackupArquivo.Enums;
using DRAMEREL.Domain.Core.String;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using System.IO;

namespace DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands
{
    public class BackupArquivoXmlCommandHandler : CommandHandler,
         IHandler<InserirBackupArquivoXmlCommand>,
         IHandler<AtualizarBackupArquivoXmlCommand>,
        IHandler<EliminarBackupArquivoXmlCommand>
    {
        private readonly IBackupArquivoXmlRepository _arquivoRepository;
        private readonly IBus _bus;
        private readonly IEmpresaRepository _empresaRepository;

        public BackupArquivoXmlCommandHandler(
            IEmpresaRepository empresaRepository,
            IBackupArquivoXmlRepository arquivoRepository,
            IUnitOfWork uow,
            IBus bus,
            IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _arquivoRepository = arquivoRepository;
            _empresaRepository = empresaRepository;
            _bus = bus;
        }

        public void Handle(InserirBackupArquivoXmlCommand message)
        {
            var arquivo = _arquivoRepository.RecuperarPorChaveAcesso(message.ChaveAcesso);
            // Whether the key already exists decides later between Inserir and Atualizar on the
            // same entity.
            var novo = arquivo == null;
            
            if (novo)
                arquivo = new BackupArquivoXml(message.ChaveAcesso, message.DataArquivo, message.EmpresaId, message.EmissaoXml);

            // The stored ConteudoXml is the compressed text, so validation below checks the
            // compressed value.
            arquivo.CompactarConteudoXml(message.ConteudoXml);

            // The disk copy is written before ArquivoValido runs, so it is made even when
            // validation then stops the database save.
            BackupArquivoPasta(message);

            if (!ArquivoValido(arquivo)) return;

            if (novo)
                _arquivoRepository.Inserir(arquivo);
            else
                _arquivoRepository.Atualizar(arquivo);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Builds folder/MM-yyyy/kind/chave.xml under the company's configured folder. With no
        /// configured path it does nothing. With an unreachable path it raises a DomainAlert and
        /// writes nothing.
        /// </summary>
        private void BackupArquivoPasta(InserirBackupArquivoXmlCommand message)
        {
            var path = _empresaRepository.PastaBackupXml(message.EmpresaId);

            if (string.IsNullOrEmpty(path))
                return;

            // Drops one trailing backslash. For example, "D:\Bkp\" becomes "D:\Bkp" before the
            // existence check.
            if (path.EndsWith(@"\"))
                path = path.Remove(path.Length - 1);

            if (!Directory.Exists(path))
            {
                _bus.RaiseEvent(new DomainAlert("A pasta de backup do xml indicada na configuração, não está acessível. Verifique o caminho da pasta de backup de xml."));
                return;
            }

            // Month folder. A DataArquivo in March gives "03-" followed by the four-digit year,
            // and the folder is created on first use.
            path = Path.Combine(path, message.DataArquivo.ToString("MM-yyyy"));
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Third-party documents go to "Compra". Issued ones go to a folder chosen by model
            // code.
            if (message.EmissaoXml == EEmissaoXml.Terceiros)
                path = Path.Combine(path, "Compra");
            else
            {
                // Characters 21–22 of the access key hold the model code. 55 selects NFe, 65 NFCe
                // and 59 SAT. Any other code leaves the file in the month folder. A key shorter
                // than 22 characters makes Substring throw.
                string modelo = message.ChaveAcesso.Substring(20, 2);
                if (modelo == "55")
                    path = Path.Combine(path, "NFe");
                else if (modelo == "65")
                    path = Path.Combine(path, "NFCe");
                else if (modelo == "59")
                    path = Path.Combine(path, "SAT");
            }

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Append is false, so a second backup with the same key overwrites the earlier file.
            using (var sw = new StreamWriter(Path.Combine(path, $"{message.ChaveAcesso}.xml"), false))
            {
                sw.Write(message.ConteudoXml);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Builds a new entity from the message rather than loading the stored one, validates it,
        /// and hands it to Atualizar.
        /// </summary>
        public void Handle(AtualizarBackupArquivoXmlCommand message)
        {
            var arquivo = new BackupArquivoXml(message.ChaveAcesso, message.DataArquivo, message.EmpresaId, message.EmissaoXml);
            arquivo.CompactarConteudoXml(message.ConteudoXml);

            if (!ArquivoValido(arquivo)) return;

            _arquivoRepository.Atualizar(arquivo);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// A missing key raises a DomainNotification and returns before any commit.
        /// </summary>
        public void Handle(EliminarBackupArquivoXmlCommand message)
        {
            var arquivo = _arquivoRepository.RecuperarPorChaveAcesso(message.ChaveAcesso);

            if (arquivo == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi encontrado um documento com essa chave de acesso!"));
                return;
            }

            _arquivoRepository.Eliminar(arquivo);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// On failure, forwards the entity's ValidationResult, filled by EhValido, to the
        /// notification path and returns false.
        /// </summary>
        private bool ArquivoValido(BackupArquivoXml arquivo)
        {
            if (arquivo.EhValido())
                return true;

            NotificarValidacoesErro(arquivo.ValidationResult);
            return false;
        }
    }
}
