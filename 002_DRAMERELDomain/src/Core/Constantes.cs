/*
 * Groups shared constant values into nested static classes, here one class for text.
 */
namespace DRAMEREL.Domain.Core
{
    public static class Constantes
    {
        public static class Texto
        {
            public const string Vazia = "";
        }
    }
}
