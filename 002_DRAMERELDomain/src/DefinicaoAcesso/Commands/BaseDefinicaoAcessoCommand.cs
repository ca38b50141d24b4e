/*
 * The shared shape of the group-definition commands: identity fields that only subclasses can set,
 * plus user and function id lists that callers fill after construction.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.DefinicaoAcesso.Commands
{
    public abstract class BaseDefinicaoAcessoCommand : Command
    {
        #region Atributos
        public Guid Id { get; protected set; }
        public string NomeGrupo { get; protected set; }
        public byte EmpresaId { get; protected set; }
        public List<Guid> Usuarios { get; set; }
        public List<Guid> Funcoes { get; set; }
        #endregion
    }
}
