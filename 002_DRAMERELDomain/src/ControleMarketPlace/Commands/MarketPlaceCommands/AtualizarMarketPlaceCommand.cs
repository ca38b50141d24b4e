/*
 * Carries the values for updating a marketplace account: owner, platform, account name,
 * application id, token, unit fee, commission, the frete and commission account groups, and
 * average receivable days. Its constructor takes the same parameters, in the same order, as
 * InserirMarketPlaceCommand.
 */
using DRAMEREL.Domain.ControleMarketPlace.Enums;
using System;
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.ControleMarketPlace.Commands.MarketPlaceCommands
{
    public class AtualizarMarketPlaceCommand : Command
    {
        public AtualizarMarketPlaceCommand(Guid id, Guid pessoaId, EMarketPlace marketPlace,
            string nomeConta, string idAplicativo, string token, decimal taxaUnitaria, bool desconsiderarTaxaQuandoInformadoFrete, decimal comissao, 
            Guid freteContaGrupoId, Guid comissaoContaGrupoId, int mediaDiasRecebivel)
        {
            Id = id;
            PessoaId = pessoaId;
            MarketPlace = marketPlace;
            NomeConta = nomeConta;
            IdAplicativo = idAplicativo;
            Token = token;
            TaxaUnitaria = taxaUnitaria;
            DesconsiderarTaxaQuandoInformadoFrete = desconsiderarTaxaQuandoInformadoFrete;
            Comissao = comissao;
            // FreteContaGrupoId and ComissaoContaGrupoId are adjacent Guid parameters, so swapping
            // them at a call site still compiles.
            FreteContaGrupoId = freteContaGrupoId;
            ComissaoContaGrupoId = comissaoContaGrupoId;
            MediaDiasRecebivel = mediaDiasRecebivel;
        }

        public Guid Id { get; private set; }

        public Guid PessoaId { get; private set; }

        public EMarketPlace MarketPlace { get; private set; }

        public string NomeConta { get; private set; }

        public string IdAplicativo { get; private set; }

        public string Token { get; private set; }

        public decimal TaxaUnitaria { get; private set; }

        public bool DesconsiderarTaxaQuandoInformadoFrete { get; private set; }

        public int MediaDiasRecebivel { get; private set; }

        public decimal Comissao { get; private set; }
        
        public Guid FreteContaGrupoId { get; private set; }

        public Guid ComissaoContaGrupoId { get; private set; }

        /// <summary>
        /// No constructor assigns DataUltimaVenda, so a command built through the constructor
        /// carries null here. MarketPlaceCommandHandler passes that value into the entity it hands
        /// to the repository's Atualizar.
        /// </summary>
        public DateTime? DataUltimaVenda { get; private set; }
    }
}
