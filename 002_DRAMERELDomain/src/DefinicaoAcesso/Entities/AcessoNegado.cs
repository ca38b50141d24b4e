/*
 * Records that one user was denied one function at a given date and time. It keeps the ids and the
 * date as values, plus navigation properties to the Usuario, the Funcao and a single
 * AcessoNegadoPermissao.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.DefinicaoAcesso.Entities
{
    public class AcessoNegado : Entity
    {
        public AcessoNegado(Guid id, Guid funcaoId, Guid usuarioId, DateTime data)
        {
            Id = id;
            FuncaoId = funcaoId;
            UsuarioId = usuarioId;
            Data = data;            
        }

        public Guid FuncaoId { get; private set; }
        public Guid UsuarioId { get; private set; }
        public DateTime Data { get; private set; }
        public virtual Usuario Usuario { get; set; }
        public virtual Funcao Funcao { get; set; }
        public virtual AcessoNegadoPermissao Permissao { get; set; }
    }
}
