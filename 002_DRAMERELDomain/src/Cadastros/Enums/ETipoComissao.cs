/*
 * Chooses how a commission is expressed; Percentual is 0, which makes it the enum's default.
 */
using System.Diagnostics.CodeAnalysis;

namespace DRAMEREL.Domain.Cadastros.Enums;

public enum ETipoComissao
{
    Percentual = 0,
    Valor = 1
}
