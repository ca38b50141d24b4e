namespace DRAMEREL.Domain.ControleCondicional.Enums
{
    /// <summary>
    /// Kinds of movement on a consignment; the values start at 1.
    /// </summary>
    public enum EOperacaoCondicional
    {
        /// <summary>
        /// Movimento de inclusão de Consignação
        /// </summary>
        Inclusao = 1,

        /// <summary>
        /// Movimento de Devolução de Consignação
        /// </summary>
        Devolucao = 2,

        /// <summary>
        /// Movimento de Venda de produtos pela Condicional
        /// </summary>
        Venda = 3
    }
}
