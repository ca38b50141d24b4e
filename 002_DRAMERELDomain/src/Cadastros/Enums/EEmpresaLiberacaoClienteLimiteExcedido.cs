/*
 * How a customer over its limit is released: a single password or a user with permission.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EEmpresaLiberacaoClienteLimiteExcedido
    {
        [Description("SENHA ÚNICA")]
        SenhaUnica,
        [Description("USUÁRIO COM PERMISSÃO")]
        Usuario
    }
}
