/*
 * Represents a marketplace account owned by a Pessoa, with platform, credentials, fee and
 * commission settings, average receivable days and the last sale date. It links to its sales and
 * to two ContaGrupo records, one for frete and one for commission. It derives from Entity and
 * takes its Id in the constructor, and every scalar has a private setter.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleMarketPlace.Enums;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Valores.Entities;

namespace DRAMEREL.Domain.ControleMarketPlace.Entities
{
    public class MarketPlace : Entity
    {
        /// <summary>
        /// Protected, so only derived types or reflection-based materializers can create one
        /// without the constructor's values.
        /// </summary>
        protected MarketPlace() { }

        /// <summary>
        /// Here Comissao is followed by dataUltimaVenda, while in the commands it is followed by
        /// the two group ids, so callers must map arguments by name, not by position. The two group
        /// Guids are also adjacent, and swapping them compiles.
        /// </summary>
        public MarketPlace(Guid id, Guid pessoaId, EMarketPlace marketplace,
            string nomeConta, string idAplicativo, string token, decimal taxaUnitaria, bool desconsiderarTaxaQuandoInformadoFrete, decimal comissao, DateTime? dataUltimaVenda,
            Guid freteContaGrupoId, Guid comissaoContaGrupoId, int mediaDiasRecebivel)
        {
            Id = id;
            PessoaId = pessoaId;
            Marketplace = marketplace;
            NomeConta = nomeConta;
            IdAplicativo = idAplicativo;
            Token = token;
            TaxaUnitaria = taxaUnitaria;
            DesconsiderarTaxaQuandoInformadoFrete = desconsiderarTaxaQuandoInformadoFrete;
            Comissao = comissao;
            MediaDiasRecebivel = mediaDiasRecebivel;
            DataUltimaVenda = dataUltimaVenda;
            ComissaoContaGrupoId = comissaoContaGrupoId;
            FreteContaGrupoId = freteContaGrupoId;
        }

        public EMarketPlace Marketplace { get; private set; }

        public Guid PessoaId { get; private set; }

        public string NomeConta { get; private set; }

        public string IdAplicativo { get; private set; }

        public string Token { get; private set; }

        public decimal TaxaUnitaria { get; private set; }

        public bool DesconsiderarTaxaQuandoInformadoFrete { get; private set; }

        public int MediaDiasRecebivel { get; private set; }

        public decimal Comissao { get; private set; }
        public DateTime? DataUltimaVenda { get; private set; }
        public Guid FreteContaGrupoId { get; private set; }
        public Guid ComissaoContaGrupoId { get; private set; }

        /// <summary>
        /// Navigation properties are virtual with public setters, so a derived proxy can override
        /// them and they can be assigned separately from the ids.
        /// </summary>
        public virtual ICollection<VendaMarketPlace> VendasMarketPlace { get; set; }
        public virtual Pessoa Pessoa { get; set; }
        public virtual ContaGrupo FreteContaGrupo { get; set; }
        public virtual ContaGrupo ComissaoContaGrupo { get; set; }
    }
}
