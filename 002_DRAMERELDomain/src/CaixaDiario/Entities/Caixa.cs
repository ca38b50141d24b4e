/*
 * Cash-register entity belonging to a company, with a description and a flag marking it as the
 * main register, linked to its openings and stations.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.CaixaDiario.Entities;

public class Caixa : Entity
{
    protected Caixa()
    {
    }

    public Caixa(Guid id, byte empresaId, string descricao, bool principal)
    {
        Id = id;
        EmpresaId = empresaId;
        Descricao = descricao;
        Principal = principal;
    }

    public byte EmpresaId { get; private set; }
    public string Descricao { get; private set; }
    public bool Principal { get; private set; }

    public virtual Empresa Empresa { get; set; }
    public virtual ICollection<CaixaAbertura> Aberturas { get; set; }
    public virtual ICollection<Estacao> Estacoes { get; set; }

    /// <summary>
    /// Internal, so only code in this assembly can rename a register; it replaces the description
    /// without checking the value.
    /// </summary>
    internal void AlterarDescricao(string descricao)
    {
        Descricao = descricao;
    }
}
