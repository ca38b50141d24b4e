/*
 * Holds the identity behind phone calls: a name, an address, a city and a person reference, and
 * the Ligacao rows that point back to it through their LigacaoIdentificacaoId. CidadeId is stored
 * as a bare id with no navigation property. PessoaId, by contrast, has the Pessoa navigation.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.IdentificacaoChamada.Entities
{
    public class LigacaoIdentificacao : Entity
    {
        //Colunas
        #region Colunas

        public string Nome { get; private set; }

        public string Endereco { get; private set; }

        public string Numero { get; private set; }

        public string Bairro { get; private set; }

        public string Complemento { get; private set; }

        public Guid CidadeId { get; private set; }

        public string Cep { get; private set; }

        public Guid PessoaId { get; private set; }

        #endregion

        #region Objetos Relacionadas

        public virtual Pessoa Pessoa { get; set; }

        public virtual ICollection<Ligacao> Ligacoes { get; set; }

        #endregion Objetos Relacionadas
    }
}
