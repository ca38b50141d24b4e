/*
 * Stores the id of one AcessoNegado, a user id and a date, with navigation back to that denial and
 * to the user. It does not derive from Entity and has no Id of its own. Its public constructor
 * sets all three values, while the protected empty one allows creation without arguments.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Entities
{
    public class AcessoNegadoPermissao
    {
        protected AcessoNegadoPermissao()
        {

        }

        public AcessoNegadoPermissao(Guid acessoNegadoId, Guid usuarioId, DateTime data)
        {
            AcessoNegadoId = acessoNegadoId;
            UsuarioId = usuarioId;
            Data = data;
        }

        public Guid AcessoNegadoId { get; private set; }
        public Guid UsuarioId { get; private set; }
        public DateTime Data { get; private set; }
        public virtual AcessoNegado AcessoNegado { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}
