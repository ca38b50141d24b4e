/*
 * Header entity for one Uf's IBPTax table. The constructor fixes Fonte, Versao, Chave and
 * DataValidade, while Uf and the IBPTaxNcms collection have public setters. The collection starts
 * null, so the handler assigns a new list before adding rows.
 */
using DRAMEREL.Domain.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleFiscal.Entities
{
    public class IBPTax : Entity
    {
        protected IBPTax()
        {
        }

        public IBPTax(Guid id, string uf, string fonte, string versao, string chave, DateTime dataValidade)
        {
            Id = id;
            Uf = uf;
            Fonte = fonte;
            Versao = versao;
            Chave = chave;
            DataValidade = dataValidade;
        }

        public string Uf { get; set; } //Estado
        public string Fonte { get; private set; } //Referencia da tabela
        public string Versao { get; private set; } //Versão da tabela
        public string Chave { get; private set; } //Chave de acesso a tabela
        public DateTime DataValidade { get; private set; }

        public virtual ICollection<IBPTaxNcm> IBPTaxNcms { get; set; }
    }
}
