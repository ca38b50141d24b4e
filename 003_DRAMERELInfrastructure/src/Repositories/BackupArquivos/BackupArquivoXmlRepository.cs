/*
 * Keeps backup XML file records. Inserir, Atualizar and Eliminar only stage changes in the shared
 * EF context, and nothing here saves them. RecuperarPorChaveAcesso reads through EF without
 * tracking. RecuperarParametros instead builds raw SQL from the command's flags and runs it
 * through Dapper on the context's connection, matching two characters of the access key against a
 * list of codes.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using DRAMEREL.Domain.BackupArquivo.Commands.BackupArquivoXmlCommands;
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace DRAMEREL.Infrastructure.Repositories.BackupArquivos
{
    public class BackupArquivoXmlRepository : IBackupArquivoXmlRepository
    {
        private DRAMERELContext _context;
        public BackupArquivoXmlRepository(DRAMERELContext context)
        {
            _context = context;
        }

        #region Xml
        /// <summary>
        /// Marking the entity Modified attaches it if it is detached, so an object read with
        /// AsNoTracking can be passed here. Every column is written on the next save.
        /// </summary>
        public void Atualizar(BackupArquivoXml xmlArquivo)
        {
            _context.Entry(xmlArquivo).State = EntityState.Modified;
        }

        public void Eliminar(BackupArquivoXml xmlArquivo)
        {
            _context.XmlArquivos.Remove(xmlArquivo);
        }

        public void Inserir(BackupArquivoXml xmlArquivo)
        {
            _context.XmlArquivos.Add(xmlArquivo);
        }

        /// <summary>
        /// Returns null when no row has the key.
        /// </summary>
        public BackupArquivoXml RecuperarPorChaveAcesso(string chaveAcesso)
        {
            return _context.XmlArquivos
                .AsNoTracking()
                .Where(x => x.ChaveAcesso == chaveAcesso)
                .FirstOrDefault();
        }

        public ICollection<BackupArquivoXml> RecuperarParametros(RecuperarBackupArquivoXmlCommand parametros)
        {
            var banco = _context.Connection();

            string filtro = "";
            string geral = "";
            // NFe and Compra both add code '55'. The EmissaoXml condition is added only when
            // exactly one of them is set, so with both set, rows with either EmissaoXml value
            // match.
            if (parametros.NFe || parametros.Compra)
            {
                filtro = "'55', ";
            }

            if (!parametros.NFe && parametros.Compra)
            {
                geral = " And \"EmissaoXml\" = 2";
            }
            else if (parametros.NFe && !parametros.Compra)
            {
                geral = " And \"EmissaoXml\" = 1";
            }

            if (parametros.NFCe)
            {
                filtro = filtro + "'65', ";
            }

            if (parametros.Sat)
            {
                filtro = filtro + "'59', ";
            }

            // With no flag set the code list would be empty and the IN clause invalid, so no query
            // runs.
            if (filtro.Length == 0)
                return new List<BackupArquivoXml>();

            // Drops the trailing comma and space: NFe plus Sat gives "'55', '59', ", which becomes
            // "'55', '59'".
            filtro = filtro.Remove(filtro.Length - 2);

            // SQL Substring counts from 1, so characters 21 and 22 of the key are compared.
            // Between includes both dates.
            string query = $@"Select * From ""BackupArquivoXml"" Where ""EmpresaId"" = @empresaId And ""DataArquivo"" Between @dataInicial And @dataFinal And Substring(""ChaveAcesso"", 21,2) In ({filtro}){geral}";

            var arquivos = banco.Query<BackupArquivoXml>(query, new
            {
                empresaId = parametros.EmpresaId,
                dataInicial = parametros.DataInicial,
                dataFinal = parametros.DataFinal,
            }).ToList();

            return arquivos;
        }
        #endregion
    }
}
