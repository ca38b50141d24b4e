/*
 * Holds one attachment of an Atendimento as raw bytes plus its file name, linked to its parent by
 * AtendimentoId.
 */
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Clinica.Entities
{
    public class AtendimentoAnexo : Entity
    {
        protected AtendimentoAnexo()
        {

        }

        public AtendimentoAnexo(Guid id, Guid atendimentoId, byte[] buffer, string nomeArquivo)
        {
            Id = id;
            AtendimentoId = atendimentoId;
            Buffer = buffer;
            NomeArquivo = nomeArquivo; 
        }

        public Guid AtendimentoId { get; private set; }
        public byte[] Buffer { get; private set; }
        public string NomeArquivo { get; private set; }

        public virtual Atendimento Atendimento { get; set; }

        /// <summary>
        /// Replaces the content and the file name together, so after construction the two change
        /// only as a pair. Only same-assembly code can call it.
        /// </summary>
        internal void Atualizar(byte[] buffer, string nomeArquivo)
        {
            Buffer = buffer;
            NomeArquivo = nomeArquivo;
        }
    }
}
