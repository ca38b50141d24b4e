/*
 * Records one phone call: the number, when it happened, a free-text note, and the identification
 * it belongs to through LigacaoIdentificacaoId. It declares no constructor, and every setter is
 * private.
 */
using System;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.IdentificacaoChamada.Entities
{
    public class Ligacao : Entity
    {
        //Colunas
        #region Colunas

        public string Telefone { get; private set; }

        public DateTime Data { get; private set; }

        public string Observacao { get; private set; }

        public Guid LigacaoIdentificacaoId { get; private set; }

        #endregion

        #region Objetos Relacionadas

        public virtual LigacaoIdentificacao Identificacao { get; set; }

        #endregion Objetos Relacionadas
    }
}
