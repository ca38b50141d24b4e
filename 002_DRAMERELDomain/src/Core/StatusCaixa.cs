namespace DRAMEREL.Domain.Core
{
    /// <summary>
    /// Status of a cash register as stored in its smallint column.
    /// </summary>
    public static class StatusCaixa
    {
        public const byte Nenhum = 0;
    }
}
