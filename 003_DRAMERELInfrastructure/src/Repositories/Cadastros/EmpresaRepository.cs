/*
 * Reads and stages changes to company (Empresa) rows through a shared DRAMERELContext, and no
 * method here calls SaveChanges, so writes persist only when the context's owner saves. The update
 * methods load a company untracked, change it through its own domain method, then pass it to
 * Atualizar, which attaches it for saving. Read-only queries project to small results such as ids,
 * the licence or invoice numbers, and skip change tracking. RecuperarTrackingPorId instead returns
 * a tracked entity whose edits are picked up without Atualizar.
 */
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using DRAMEREL.Domain.Core.ValueObjects;
using DRAMEREL.Infrastructure.Persistence.Contexts;

namespace DRAMEREL.Infrastructure.Repositories.Cadastros
{
    public class EmpresaRepository : IEmpresaRepository
    {
        private DRAMERELContext _context;

        public EmpresaRepository(DRAMERELContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Update attaches the entity and marks it, and the related entities it reaches, as
        /// modified, so the whole row is written on save; this is why callers can pass an instance
        /// read with AsNoTracking.
        /// </summary>
        public void Atualizar(Empresa empresa)
        {
            _context.Update(empresa);
        }

        public void AtualizarDataUltimoEnvioArquivosEscritorio(byte empresaId, DateTime dataUltimoEnvio)
        {
            // If no company has this id, FirstOrDefault yields null and the next call throws a
            // NullReferenceException; the three update methods below behave the same way.
            var empresa = _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == empresaId)
                .FirstOrDefault();

            empresa.ArquivosEscritorioEnviados(dataUltimoEnvio);

            Atualizar(empresa);
        }

        public void AtualizarNumeroNotaNFCe(NotaNumeroSerie notaNumeroSerie, byte empresaId)
        {
            var empresa = _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == empresaId)
                .FirstOrDefault();

            empresa.AtualizarNumeroNFCe(notaNumeroSerie);

            Atualizar(empresa);
        }

        public void AtualizarNumeroNotaNFe(NotaNumeroSerie notaNumeroSerie, byte empresaId)
        {
            var empresa = _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == empresaId)
                .FirstOrDefault();

            empresa.AtualizarNumeroNFe(notaNumeroSerie);

            Atualizar(empresa);
        }

        public void AtualizarServidorEmail(byte empresaId, ConfiguracaoServidorEmail configuracao)
        {
            var empresa = _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == empresaId)
                .FirstOrDefault();

            empresa.AtualizarServidorEmail(configuracao);

            Atualizar(empresa);
        }

        public bool ExisteEmpresa()
        {
            // Counts every company row, active or not, so the result is true once any company
            // exists.
            return _context.Empresas.Count() > 0;
        }

        public void Inserir(Empresa empresa)
        {
            _context.Empresas.Add(empresa);
        }

        public EmpresaBuscarCommand? ProcurarPorId(byte id)
        {
            return _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => new EmpresaBuscarCommand(x.Id, x.Identificacao))
                .FirstOrDefault();
        }

        public IEnumerable<EmpresaBuscarCommand> ProcurarPorTexto(string texto)
        {
            // This is a prefix match: texto "Lo" becomes the pattern "Lo%", which matches "Loja
            // Centro" but not "Nova Loja", and any % or _ inside texto also acts as a wildcard.
            // Inactive companies are left out, and results are ordered by the person's name, not
            // by Identificacao.
            return _context.Empresas
                .AsNoTracking()
                .Where(x => EF.Functions.Like(x.Identificacao, texto + "%")
                    && x.Ativa
                 )
                .OrderBy(x => x.Pessoa.Nome)
                .Select(x => new EmpresaBuscarCommand(x.Id, x.Identificacao))
                .ToList();
        }

        public string? RecuperarLicencaPorId(byte id)
        {
            return _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => x.Licenca)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns null for an unknown id; the loaded graph is untracked, so edits to it are saved
        /// only after passing through Atualizar.
        /// </summary>
        public Empresa? RecuperarPorId(byte id)
        {
            // The company's city and its accountant's city are often the same row: one instance
            // for both, so that Atualizar can attach the company read here.
            return _context.Empresas
                .AsNoTrackingWithIdentityResolution()
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Include(x => x.ContadorEmpresa)
                .ThenInclude(x => x.Contador)
                .ThenInclude(x => x.Pessoa)
                .ThenInclude(x => x.Cidade)
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public bool TemControleMarketplace()
        {
            // True when at least one company, not a particular one, has marketplace control
            // enabled; the two checks below work the same way for clinic and service orders.
            return _context.Empresas.AsNoTracking().Any(x => x.ControleMarketplace);
        }

        public bool TemControleClinica()
        {
            return _context.Empresas.AsNoTracking().Any(x => x.Clinica);
        }

        public bool TemOrdemServico()
        {
            return _context.Empresas.AsNoTracking().Any(x => x.OrdemServico);
        }

        public string? PastaBackupXml(byte empresaId)
        {
            return _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == empresaId)
                .Select(x => x.PastaBackupXml)
                .FirstOrDefault();
        }

        public NotaNumeroSerie? UltimaNFCeAutorizada(byte id)
        {
            // Builds the pair from the stored NFCe number and series columns, and returns null
            // when no company has this id; UltimaNFeAutorizada does the same with the NFe columns.
            return _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => new NotaNumeroSerie(x.NFCeNumero, x.NFCeSerie))
                .FirstOrDefault();
        }

        public NotaNumeroSerie? UltimaNFeAutorizada(byte id)
        {
            return _context.Empresas
                .AsNoTracking()
                .Where(x => x.Id == id)
                .Select(x => new NotaNumeroSerie(x.NFeNumero, x.NFeSerie))
                .FirstOrDefault();
        }

        /// <summary>
        /// This query is tracked, so changes to the returned entity are saved by the context's next
        /// SaveChanges without calling Atualizar.
        /// </summary>
        public Empresa? RecuperarTrackingPorId(byte id)
        {
            return _context.Empresas.Where(x => x.Id == id).FirstOrDefault();
        }

        public List<string> RetornarListaCnpj()
        {
            // Returns the document of every company, active or not, read through its person's
            // CpfCnpj.
            return _context.Empresas
                .Include(x => x.Pessoa)
                .ThenInclude(x => x.CpfCnpj)
                .Select(x => x.Pessoa.CpfCnpj.Documento)
                .ToList();
        }

        public bool ExistePessoaId(Guid pessoaId)
        {
            // Tells whether a person record is already linked to some company.
            return _context.Empresas.Any(x => x.PessoaId == pessoaId);
        }
    }
}
