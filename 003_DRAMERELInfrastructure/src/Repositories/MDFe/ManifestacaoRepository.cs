/*
 * Stores manifestation records and their latest-status rows, and builds the filtered listing for a
 * company. Inserts, updates and removes are only staged on the shared context.
 * RecuperarManifestacoes and EliminarTodas run raw SQL through Dapper on the context's connection,
 * so EliminarTodas acts at once without waiting for a save. RecuperarManifestacoes appends
 * optional conditions to a base query, and those conditions use the base query's table aliases.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.Manifesto.Commands.ManifestacaoCommands;
using DRAMEREL.Domain.Manifesto.Entities;
using DRAMEREL.Domain.Manifesto.Enums;
using DRAMEREL.Domain.Manifesto.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.MDFe
{
    public class ManifestacaoRepository : IManifestacaoRepository
    {
        private DRAMERELContext _context;

        public ManifestacaoRepository(DRAMERELContext context)
        {
            _context = context;
        }

        public void Inserir(Manifestacao manifestacao)
        {
            _context.Manifestacoes.Add(manifestacao);
        }

        public void Atualizar(Manifestacao manifestacao)
        {
            _context.Entry(manifestacao).State = EntityState.Modified;
        }

        public void Eliminar(Manifestacao manifestacao)
        {
            _context.Manifestacoes.Remove(manifestacao);
        }

        public ICollection<ManifestacaoViewCommand> RecuperarManifestacoes(ManifestacaoFiltroCommand filtro)
        {
            // Filter values are copied into locals that are passed as an anonymous object, so the
            // query parameters are taken from their names.
            byte EmpresaId = filtro.EmpresaId;
            DateTime? DataInicial = filtro.DataInicial;
            DateTime? DataFinal = filtro.DataFinal;
            // Uppercased so the LIKE compares against UPPER(Emitente) regardless of case.
            string Fornecedor = filtro.Fornecedor?.ToUpper();
            string NumeroNota = filtro.NumeroNota;
            EManifestoStatusDocumento? SituacaoManifesto = filtro.SituacaoManifesto;
            string sql = "";
            // Only DataInicial decides whether the range is added; DataFinal is bound as it
            // stands.
            if (filtro.DataInicial.HasValue)
            {
                // Plain assignment, because this is always the first condition appended.
                sql = " And M.\"DataEmissao\" between @dataInicial And @dataFinal";
            }
            if (!string.IsNullOrEmpty(filtro.Fornecedor))
            {
                sql += " And UPPER(MN.\"Emitente\") Like @fornecedor";
                // The trailing % makes this a prefix match: "ABC" matches "ABC COMERCIO".
                Fornecedor = Fornecedor + "%";
            }
            if (SituacaoManifesto != EManifestoStatusDocumento.Todas)
            {
                // The status comes from ManifestacaoUltimoStatus when a row exists for the key,
                // otherwise from ManifestacaoNFe. Passing Todas skips this condition.
                sql += " And CASE WHEN MUS.\"ChaveAcesso\" IS NULL THEN MN.\"SituacaoManifesto\" ELSE MUS.\"Status\" END = @situacaoManifesto";
            }
            // Both null and false take the else branch, so the list is always limited to rows with
            // a Compra or to rows without one.
            if (filtro.CompraLancada == true)
            {
                sql += " And not C.\"Id\" is null";
            }
            else
            {
                sql += " And C.\"Id\" is null";
            }
            if (!string.IsNullOrEmpty(NumeroNota))
            {
                // Compares characters 26 to 34 of the access key; SQL SUBSTRING counts from 1.
                sql += " And SUBSTRING(M.\"ChaveAcesso\", 26, 9) = @numeroNota";
                // Pads to nine digits to match that substring, so "123" becomes "000000123". Text
                // that is not a number makes long.Parse throw a FormatException.
                NumeroNota = long.Parse(NumeroNota).ToString("000000000");
            }
            // Left joins keep manifestations that have no status, purchase, NF-e or event row. A
            // ManifestacaoEvento with several rows can repeat a manifestation. When TipoEvento is
            // '110111', the emitter text is replaced. The filters follow the EmpresaId condition,
            // and results are ordered by emission date.
            sql = "Select M.\"Id\" As ManifestacaoId, M.*, SUBSTRING(M.\"ChaveAcesso\", 26, 9) AS NumeroNota, MN.\"Documento\" AS Cnpj, MN.\"IE\", CASE WHEN \"TipoEvento\" = '110111' THEN 'NOTA CANCELADA PELO EMITENTE' ELSE MN.\"Emitente\" END AS Emitente, MN.\"TotalNota\", MN.\"SituacaoNota\", CASE WHEN MUS.\"ChaveAcesso\" IS NULL THEN MN.\"SituacaoManifesto\" ELSE MUS.\"Status\" END AS \"SituacaoManifesto\", MC.\"TipoEvento\", MC.\"Texto\", MN.\"DownloadXml\", CASE WHEN C.\"Id\" is null THEN 'false' ELSE 'true' END As CompraLancada From \"Manifestacao\" AS M Left Join \"ManifestacaoUltimoStatus\" AS MUS On M.\"ChaveAcesso\" = MUS.\"ChaveAcesso\" Left Join \"Compra\" AS C On C.\"ChaveAcesso\" = M.\"ChaveAcesso\" Left Join \"ManifestacaoNFe\" AS MN On M.\"Id\" = MN.\"ManifestacaoId\" Left Join \"ManifestacaoEvento\" AS MC On M.\"Id\" = MC.\"ManifestacaoId\" WHERE M.\"EmpresaId\" = @empresaId" + sql + " Order By M.\"DataEmissao\"";
            // Every value is bound as a parameter; values whose condition was not added go unused.
            var retorno = _context.Connection().Query<ManifestacaoViewCommand>(sql, new { EmpresaId, DataInicial, DataFinal, Fornecedor, SituacaoManifesto, NumeroNota }).ToList();
            return retorno;
        }

        public Manifestacao RecuperarPorId(Guid id)
        {
            return _context.Manifestacoes.AsNoTracking().Where(x => x.Id == id).FirstOrDefault();
        }

        public long RetornarUltimoNsu(byte empresaId)
        {
            // Any is checked first because Max over an empty set of non-nullable long throws.
            bool exists = _context.Manifestacoes.Any(x => x.EmpresaId == empresaId);

            if (!exists)
            {
                // Returns 0 when the company has no manifestations yet.
                return 0;
            }

            return _context.Manifestacoes.AsNoTracking().Where(x => x.EmpresaId == empresaId).Max(x => x.Nsu);
        }

        public void EliminarTodas()
        {
            // Deletes every company's rows at once through the connection, outside the context's
            // change tracking.
            _context.Connection().Execute("Delete From \"Manifestacao\"");
        }

        public ManifestacaoUltimoStatus RecuperarManifestacaoUltimoStatusPorChaveAcesso(string chaveAcesso)
        {
            // Returns null when no status row exists for the key.
            return _context.ManifestacoesUltimoStatus.AsNoTracking().Where(x => x.ChaveAcesso == chaveAcesso).FirstOrDefault();
        }

        public void InserirManifestacaoUltimoStatus(ManifestacaoUltimoStatus manifestacao)
        {
            _context.ManifestacoesUltimoStatus.Add(manifestacao);
        }

        public void AtualizarManifestacaoStatus(ManifestacaoUltimoStatus manifestacao)
        {
            // Attaches as Modified, so a status read untracked can be written back on save.
            _context.Entry(manifestacao).State = EntityState.Modified;
        }
    }
}
