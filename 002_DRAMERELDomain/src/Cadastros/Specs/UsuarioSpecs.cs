/*
 * Builds query expressions for Usuario. The login lookup needs an exact login and skips eliminated
 * users, while the Id lookup returns any matching record.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Linq.Expressions;

namespace DRAMEREL.Domain.Cadastros.Specs
{
    public static class UsuarioSpecs
    {
        public static Expression<Func<Usuario, bool>> RecuperarLogin(string login)
        {
            return x => !x.Eliminado && x.Login.Equals(login);
        }

        public static Expression<Func<Usuario, bool>> RecuperarPorId(Guid id)
        {
            return x => x.Id.Equals(id);
        }
    }
}
