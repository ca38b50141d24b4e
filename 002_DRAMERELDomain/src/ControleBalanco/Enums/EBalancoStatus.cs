/*
 * Balance states numbered from 1: Aberto, Fechado and Concluido.
 */
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.Domain.ControleBalanco.Enums
{
    public enum EBalancoStatus
    {
        Aberto = 1,
        Fechado = 2,
        Concluido = 3
    }
}
