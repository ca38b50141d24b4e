/*
 * Root manifestation entity: one row per downloaded note or event, keyed by its Guid Id and tied
 * to a company by EmpresaId. The handler builds it with the public constructor and then attaches
 * one of the two child records, each of which holds this Id as ManifestacaoId.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Manifesto.Enums;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Manifesto.Entities
{
    public class Manifestacao : Entity
    {
        protected Manifestacao() { }

        public Manifestacao(Guid id, long nsu, string chaveAcesso, DateTime dataEmissao, DateTime dataAutorizaco, EFiscalTipoOperacao tipoNota, bool compraLancada, byte empresaId)
        {
            Id = id;
            Nsu = nsu;
            ChaveAcesso = chaveAcesso;
            DataEmissao = dataEmissao;
            DataAutorizacao = dataAutorizaco;
            TipoNota = tipoNota;
            CompraLancada = compraLancada;
            EmpresaId = empresaId;
        }

        public long Nsu { get; private set; }
        public string ChaveAcesso { get; private set; }
        public DateTime DataEmissao { get; private set; }
        public DateTime DataAutorizacao { get; private set; }
        public EFiscalTipoOperacao TipoNota { get; private set; }
        public bool CompraLancada { get; private set; }
        public byte EmpresaId { get; private set; }

        /// <summary>
        /// Navigation to the company whose Id matches EmpresaId; the constructor does not set it.
        /// </summary>
        public virtual Empresa Empresa { get; set; }
        public virtual ManifestacaoEvento ManifestacaoEvento { get; set; }
        public virtual ManifestacaoNFe ManifestacaoNFe { get; set; }

        /// <summary>
        /// No rule is enforced, so every instance reports itself valid.
        /// </summary>
        public override bool EhValido()
        {
            return true;
        }
    }
}
