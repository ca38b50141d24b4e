/*
 * Holds the account group fields shared by the insert and update requests. It has no constructor
 * of its own, so each derived command assigns these through the protected setters. A field it
 * skips keeps its default value: null, zero, false or the enum's zero value.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.ContaGrupoCommands
{
    public abstract class BaseContaGrupoCommand : Command
    {
        public Guid Id { get; protected set; }
        public string NomeGrupo { get; protected set; }
        public string TipoOperacao { get; protected set; }
        public string ContaContabil { get; protected set; }
        public bool Ativo { get; protected set; }
        public Guid? ContaGrupoPaiId { get; protected set; }
        public ETipoGrupoFinanceiro TipoGrupo { get; protected set; }
        public short Ordem { get; protected set; }
        public ETipoContabil TipoContabil { get; protected set; }
        public short Nivel { get; protected set; }
        public bool VisualizaMovimento { get; protected set; }
    }
}
