/*
 * Three outcomes of a database version comparison, numbered from 1: Atualizado, Menor and Maior.
 */
namespace DRAMEREL.Domain.Configuracao.Enums
{
    public enum EVersaoBanco
    {

        Atualizado = 1,
        Menor = 2,
        Maior = 3
    }
}
