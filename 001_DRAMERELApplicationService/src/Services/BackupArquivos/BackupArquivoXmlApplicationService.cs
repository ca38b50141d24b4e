/*
 * Serves XML file backups: inserts, updates and deletes go out as commands on the bus, and lookups
 * by access key read from the repository. BackupArquivosXml builds a listing for a date range. It
 * first queries stored backups through a command mapped from the search parameters. When the NFe
 * flag is set, it then appends the company's fiscal events from the same range as in-memory backup
 * entries. Finally it maps the combined list to view models.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.BackupArquivos;
using DRAMEREL.ApplicationService.ViewModels.BackupArquivos;
using DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands;
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.BackupArquivos
{
    public class BackupArquivoXmlApplicationService : IBackupArquivoXmlApplicationService
    {
        private IBackupArquivoXmlRepository _xmlRepository;
        private IFiscalRepository _fiscalRepository;
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;
        private IMapper _mapper;

        public BackupArquivoXmlApplicationService(IFiscalRepository fiscalRepository, IBackupArquivoXmlRepository xmlRepository, IBus bus, IDomainNotificationHandler<DomainNotification> notifications, IMapper mapper)
        {
            _fiscalRepository = fiscalRepository;
            _xmlRepository = xmlRepository;
            _bus = bus;
            _notifications = notifications;
            _mapper = mapper;
        }

        public void Atualizar(BackupArquivoXmlViewModel backupArquivoXml)
        {
            _bus.SendCommand(_mapper.Map<AtualizarBackupArquivoXmlCommand>(backupArquivoXml));
        }

        public void Eliminar(string chaveAcesso)
        {
            // Deletion is keyed by the access key string only.
            _bus.SendCommand(new EliminarBackupArquivoXmlCommand(chaveAcesso));
        }

        public void Inserir(BackupArquivoXmlViewModel backupArquivoXml)
        {
            _bus.SendCommand(_mapper.Map<InserirBackupArquivoXmlCommand>(backupArquivoXml));
        }

        public BackupArquivoXmlViewModel RecuperarPorChaveAcesso(string chaveAcesso)
        {
            return _mapper.Map<BackupArquivoXmlViewModel>(_xmlRepository.RecuperarPorChaveAcesso(chaveAcesso));
        }

        public List<BackupArquivoXmlViewModel> BackupArquivosXml(RecuperarBackupArquivoXmlViewModel parametros)
        {
            // Moves the end date to 23:59:59 of its own day, so an end of 10:00 still covers the
            // rest of that day; this runs first because both the mapped command and the events
            // query read DataFinal.
            parametros.DataFinal = new DateTime(parametros.DataFinal.Year, parametros.DataFinal.Month, parametros.DataFinal.Day, 23, 59, 59);
            var listaBkp = _xmlRepository.RecuperarParametros(_mapper.Map<RecuperarBackupArquivoXmlCommand>(parametros));

            if (parametros.NFe)
            {
                //NFe Evento
                List<FiscalEvento> listaEventos = _fiscalRepository.ObterEventos(parametros.EmpresaId, parametros.DataInicial, parametros.DataFinal);

                string chaveEvento = "";
                foreach (var e in listaEventos)
                {
                    // Events without XML content are skipped and add no entry.
                    if (e.ConteudoXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(e.ConteudoXml);
                        // The XML must contain an infEvento element: Item(0) takes the first one,
                        // and with none the attribute loop below would read Attributes from a null
                        // node.
                        var nodeEvento = xml.GetElementsByTagName("infEvento").Item(0);
                        // Reset for each event so a key found in an earlier event does not carry
                        // over; an event without an Id attribute gets an empty key.
                        chaveEvento = "";

                        foreach (XmlAttribute a in nodeEvento.Attributes)
                        {
                            // The name match ignores case, so "Id" and "ID" both count; if several
                            // attributes match, the last one wins.
                            if (a.Name.ToUpper() == "ID")
                            {
                                chaveEvento = a.Value;
                            }
                        }

                        // The event is wrapped as a Propria backup entry keyed by its Id attribute
                        // and dated with the event date. It exists only in the returned list and
                        // is not saved.
                        var bkp = new BackupArquivoXml(chaveEvento, e.Data, parametros.EmpresaId, Domain.BackupArquivo.Enums.EEmissaoXml.Propria);
                        // The raw event XML goes through the entity's compression method rather
                        // than being stored as plain text.
                        bkp.CompactarConteudoXml(e.ConteudoXml);
                        listaBkp.Add(bkp);
                    }
                }
            }

            return _mapper.Map<List<BackupArquivoXmlViewModel>>(listaBkp);
        }
    }
}
