/*
 * Drives the recipient's manifestation workflow for electronic invoices by combining remote calls
 * on ManifestacaoDestinatario with commands sent through the bus. Each of the four manifestation
 * actions calls the remote service first and sends a ManifestacaoAtualizarStatusCommand only when
 * that call reports success. ProcessarManifestacoesPendentes resumes from the last stored NSU and
 * turns the fetched notes and events into a single insert command. It then acknowledges recently
 * issued notes by calling CienciaOperacao. Consultar reads stored records, keeps one record per
 * access key and can hide confidential suppliers. Company-scoped reads use LoginCache.Empresa.Id.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Handlers;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Services.MDFe;
using DRAMEREL.ApplicationService.ViewModels.MDFe;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands;
using DRAMEREL.Domain.Manifesto.Entities;
using DRAMEREL.Domain.Manifesto.Enums;
using DRAMEREL.Domain.Manifesto.Repositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace DRAMEREL.ApplicationService.Services.Manifestacao
{
    public class ManifestacaoApplicationService : IManifestacaoApplicationService
    {
        /// <summary>
        /// Performs the remote operations. Its boolean results decide whether status commands are
        /// sent.
        /// </summary>
        private readonly ManifestacaoDestinatario _manifestacao;
        private readonly IBackupArquivoXmlRepository _backupArquivoXmlRepository;
        private readonly IManifestacaoRepository _manifestacaoRepository;
        private readonly ICompraRepository _compraRepository;
        private readonly IFornecedorConfidencialRepository _fornecedorConfidencialRepository;
        private readonly IMapper _mapper;
        private readonly IBus _bus;
        public ManifestacaoApplicationService(IMapper mapper
            , IFornecedorConfidencialRepository fornecedorConfidencialRepository
            , ICompraRepository compraRepository
            , IManifestacaoRepository manifestacaoRepository
            , IBackupArquivoXmlRepository backupArquivoXmlRepository
            , ManifestacaoDestinatario manifestacao
            , IBus bus)
        {
            _compraRepository = compraRepository;
            _manifestacaoRepository = manifestacaoRepository;
            _backupArquivoXmlRepository = backupArquivoXmlRepository;
            _manifestacao = manifestacao;
            _mapper = mapper;
            _bus = bus;
            _fornecedorConfidencialRepository = fornecedorConfidencialRepository;
        }

        /// <summary>
        /// Registers awareness of the operation. The same call-then-command pattern is used by
        /// ConfirmarOperacao, DesconhecimentoOperacao and OperacaoNaoRealizada.
        /// </summary>
        public bool CienciaOperacao(string chaveAcesso)
        {
            var response = _manifestacao.CienciaOperacao(chaveAcesso);

            // A false result sends no command, so the stored status stays as it was, and the
            // caller receives false.
            if (response)
            {
                _bus.SendCommand<ManifestacaoAtualizarStatusCommand>(new ManifestacaoAtualizarStatusCommand(chaveAcesso, EManifestoStatusDocumento.Ciencia));
            }

            return response;
        }

        public bool ConfirmarOperacao(string chaveAcesso)
        {
            var response = _manifestacao.ConfirmarOperacao(chaveAcesso);

            if (response)
            {
                _bus.SendCommand<ManifestacaoAtualizarStatusCommand>(new ManifestacaoAtualizarStatusCommand(chaveAcesso, EManifestoStatusDocumento.Confirmada));
            }

            return response;
        }

        /// <summary>
        /// Maps the filter to a repository command, loads the matching records and maps them back
        /// to view models before filtering them in memory.
        /// </summary>
        public List<ManifestacaoViewModel> Consultar(ManifestacaoFiltroViewModel filtro)
        {
            var manifestacoes = new List<ManifestacaoViewModel>();

            foreach (var nota in _mapper.Map<List<ManifestacaoViewModel>>(_manifestacaoRepository.RecuperarManifestacoes(_mapper.Map<ManifestacaoFiltroCommand>(filtro))))
            {
                // Keeps the first record seen for each access key. For example, two rows sharing a
                // key leave only the earlier one in the list.
                if (!manifestacoes.Any(x => x.ChaveAcesso == nota.ChaveAcesso))
                {
                    manifestacoes.Add(nota);
                }
            }

            // Confidential suppliers are removed only when the filter does not allow them to be
            // shown.
            if (!filtro.VisualizaFornecedorConfidencial)
            {
                foreach (var fornecedor in _fornecedorConfidencialRepository.RecuperarTodosPorEmpresaId(LoginCache.Empresa.Id))
                {
                    // Suppliers without a document are skipped because the prefix below cannot be
                    // taken from them.
                    if(fornecedor.Fornecedor.Pessoa.CpfCnpj != null && !string.IsNullOrEmpty(fornecedor.Fornecedor.Pessoa.CpfCnpj.Documento))
                    {                        
                        // Matches on the first 8 characters of the supplier document, which is the
                        // CNPJ root. For example, a document "11222333000181" removes every record
                        // whose Cnpj starts with "11222333". A document shorter than 8 characters
                        // makes Substring throw.
                        manifestacoes.RemoveAll(x => x.Cnpj.StartsWith(fornecedor.Fornecedor.Pessoa.CpfCnpj.Documento.Substring(0, 8)));
                    }                    
                }
            }

            return manifestacoes;
        }

        /// <summary>
        /// The remote method name DesconherOperacao is used exactly as it is declared.
        /// </summary>
        public bool DesconhecimentoOperacao(string chaveAcesso)
        {
            var response = _manifestacao.DesconherOperacao(chaveAcesso);

            if (response)
            {
                _bus.SendCommand<ManifestacaoAtualizarStatusCommand>(new ManifestacaoAtualizarStatusCommand(chaveAcesso, EManifestoStatusDocumento.Desconhecida));
            }

            return response;
        }

        public void EliminarPorIds(List<Guid> manifetacaoIds)
        {
            _bus.SendCommand(new EliminarManifestacoesPorIdCommand(manifetacaoIds));
        }

        public void EliminarTodas()
        {
            _bus.SendCommand(new EliminarTodasCommand());
        }

        /// <summary>
        /// Returns the stored backup when one exists. Otherwise it downloads the XML from the
        /// remote service.
        /// </summary>
        public XmlDocument ObterXmlPorChaveAcesso(string chaveAcesso)
        {
            var xml = new XmlDocument();

            var backup = _backupArquivoXmlRepository.RecuperarPorChaveAcesso(chaveAcesso);
            // The "is object" pattern is a non-null check, so any stored backup short-circuits the
            // download.
            if (backup is object)
            {
                xml.LoadXml(backup.DescompactarConteudoXml());
                return xml;
            }

            var xmlString = _manifestacao.DownloadXML(chaveAcesso);

            // An empty or null download yields null instead of an empty document.
            if (string.IsNullOrEmpty(xmlString)) return null;

            xml.LoadXml(xmlString);
            return xml;
        }

        public bool OperacaoNaoRealizada(string chaveAcesso, string justificativa)
        {
            var response = _manifestacao.OperacaoNaoRealizada(chaveAcesso, justificativa);

            if (response)
            {
                _bus.SendCommand<ManifestacaoAtualizarStatusCommand>(new ManifestacaoAtualizarStatusCommand(chaveAcesso, EManifestoStatusDocumento.OperacaoNaoRealizada));
            }

            return response;
        }

        /// <summary>
        /// Fetches documents newer than the last NSU stored for the current company, saves them and
        /// acknowledges recent notes.
        /// </summary>
        public void ProcessarManifestacoesPendentes()
        {
            var nsu = _manifestacaoRepository.RetornarUltimoNsu(LoginCache.Empresa.Id);

            var manifestos = _manifestacao.Consultar(nsu);

            // A null result means nothing was fetched, so no command is sent.
            if (manifestos is null)
            {
                return;
            }

            var inserirManifesto = new InserirManifestacoesCommand();

            // Checks purchase existence with one repository call per note, keyed by its access
            // key.
            manifestos.Manifestacoes.ForEach(x => inserirManifesto.NFes.Add(new ManifestacaoNFeCommand(x.NSU
                , x.ChaveAcesso
                , x.DataEmissao
                , x.DataAutorizacao
                , x.TipoNota
                , _compraRepository.ObterSeCompraExistePorChaveAcesso(x.ChaveAcesso)
                , LoginCache.Empresa.Id
                , x.CNPJ
                , x.IE
                , x.Emitente
                , x.TotalNota
                , x.DigestValue
                , x.SituacaoNota
                , x.SituacaoManifesto
                , x.XmlCompra
                ))
            );

            manifestos.Eventos.ForEach(x => inserirManifesto.Eventos.Add(new ManifestacaoEventoCommand(x.NSU
                , x.ChaveAcesso
                , x.DataHoraEvento
                , x.DataHoraAutorizacao
                , x.TipoNota
                , _compraRepository.ObterSeCompraExistePorChaveAcesso(x.ChaveAcesso)
                , x.TipoEvento
                , x.TextoCarta
                , LoginCache.Empresa.Id))
            );

            // Sends no insert command when the fetch returned neither notes nor events.
            if (inserirManifesto.NFes.Count == 0 && inserirManifesto.Eventos.Count == 0)
            {
                return;
            }

            // The insert command is sent before the acknowledgements below, whose status updates
            // refer to these same access keys.
            _bus.SendCommand(inserirManifesto);

            // Groups the notes by access key and keeps the latest issue date for each. Only keys
            // issued on or after midnight ten days ago are acknowledged. For example, if today is
            // the 20th, a note issued on the 10th is acknowledged and one issued on the 9th is
            // not. The bool returned by each CienciaOperacao call is ignored.
            inserirManifesto.NFes.GroupBy(x => x.ChaveAcesso)
                                .Select(x => new { DataEmissao = x.Max(p => p.DataEmissao), ChaveAcesso = x.Key })
                                .Where(x => x.DataEmissao >= DateTime.Today.AddDays(-10))
                                .ToList()
                                .ForEach(x => CienciaOperacao(x.ChaveAcesso));
        }
    }
}
