/*
 * Entity naming a stock-movement group, with the movements that belong to it and a set of fixed
 * group ids exposed through Factory.
 */
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Movimentacao.Entities
{
    public class MovimentacaoEstoqueGrupo : Entity
    {
        protected MovimentacaoEstoqueGrupo()
        {

        }
        /// <summary>
        /// Sets only the id and name; MovimentacoesEstoque is left unset.
        /// </summary>
        public MovimentacaoEstoqueGrupo(Guid id, string nomeGrupo)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
        }
        public string NomeGrupo { get; private set; }

        #region Relacionamento
        public virtual ICollection<MovimentacaoEstoque> MovimentacoesEstoque { get; set; }
        #endregion

        public static class Factory
        {
            /// <summary>
            /// Each property parses its GUID literal again on every access and always yields the
            /// same value.
            /// </summary>
            public static Guid AcertoEstoqueId => Guid.Parse("0ec80ea4-ad13-4e38-8c56-ced1c84eec91");
            public static Guid ProducaoId => Guid.Parse("c2fdc14f-9819-4d82-804b-ee76b4a1c355");
            public static Guid ProducaoIngredienteId => Guid.Parse("1f2b2356-bf06-4d04-9291-8f83f0eb92f7");
            public static Guid DesossaPecaId => Guid.Parse("fa21bcdf-fb35-4dd5-ab15-9af5f37ec728");
            public static Guid DesossaCorteId => Guid.Parse("5f22cb89-80fe-4fb7-9c0f-b360262f3427");
        }
    }
}
