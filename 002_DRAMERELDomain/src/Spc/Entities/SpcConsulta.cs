/*
 * Holds one stored SPC query result: the document, the query time and the raw response text.
 * Atualizar replaces the response and resets DataConsulta to the current local time, so the
 * timestamp tracks the latest update.
 */
using System;

namespace DRAMEREL.Domain.Spc.Entities
{
    public class SpcConsulta
    {
        protected SpcConsulta()
        {
        }

        public SpcConsulta(string documento, DateTime dataConsulta, string retornoConsulta)
        {
            Documento = documento;
            DataConsulta = dataConsulta;
            RetornoConsulta = retornoConsulta;
        }

        public string Documento { get; private set; }
        public DateTime DataConsulta { get; private set; }
        public string RetornoConsulta { get; private set; }

        public void Atualizar(string retornoConsulta)
        {
            DataConsulta = DateTime.Now;
            RetornoConsulta = retornoConsulta;
        }
    }
}
