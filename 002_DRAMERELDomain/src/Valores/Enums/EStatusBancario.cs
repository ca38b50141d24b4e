/*
 * Bank reconciliation state; only SemConciliacao is numbered, so ConciliacaoManual is 1 and
 * ConciliacaoOfx 2.
 */
using System.ComponentModel;

namespace DRAMEREL.Domain.Valores.Enums;

public enum EStatusBancario
{
    [Description("Pendente de conciliação")]
    SemConciliacao = 0,
    [Description("Conciliação manual")]
    ConciliacaoManual,
    [Description("Conciliação por arquivo OFX")]
    ConciliacaoOfx
}
