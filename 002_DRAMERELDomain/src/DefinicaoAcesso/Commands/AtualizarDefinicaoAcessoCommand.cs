/*
 * Same fields as the insert command. Both lists start empty, so a caller that adds no ids makes
 * the handler remove every user and function from the group.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.DefinicaoAcesso.Commands
{
    public class AtualizarDefinicaoAcessoCommand : BaseDefinicaoAcessoCommand
    {
        public AtualizarDefinicaoAcessoCommand(Guid id, string nomeGrupo, byte empresaId)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            EmpresaId = empresaId;
            Usuarios = new List<Guid>();
            Funcoes = new List<Guid>();
        }
    }
}
