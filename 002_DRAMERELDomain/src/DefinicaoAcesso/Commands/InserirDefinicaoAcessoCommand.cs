/*
 * Creates a new access group. Usuarios and Funcoes start empty, and each id added before handling
 * becomes one link row on the new group.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.DefinicaoAcesso.Commands
{
    public class InserirDefinicaoAcessoCommand : BaseDefinicaoAcessoCommand
    {
        #region Construtores
        public InserirDefinicaoAcessoCommand(Guid id, string nomeGrupo, byte empresaId)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            EmpresaId = empresaId;
            Usuarios = new List<Guid>();
            Funcoes = new List<Guid>();
        }
        #endregion
    }
}
