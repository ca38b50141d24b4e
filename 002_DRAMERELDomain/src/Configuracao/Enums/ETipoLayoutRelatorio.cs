using System.ComponentModel;

namespace DRAMEREL.Domain.Configuracao.Enums
{
    /// <summary>
    /// Report layout types; stored values start at 1 and are looked up by type.
    /// </summary>
    public enum ETipoLayoutRelatorio
    {
        /// <summary>
        /// Etiqueta de produto
        /// </summary>
        [Description("Etiqueta de produto")]
        EtiquetaProduto = 1,

        /// <summary>
        /// Etiqueta dos produtos para o espelho da ficha do produto
        /// </summary>
        [Description("Ficha de produto")]
        EtiquetaFicha = 2,

        /// <summary>
        /// Etiqueta de cliente
        /// </summary>
        [Description("Etiqueta de cliente")]
        EtiquetaCliente = 3,

        /// <summary>
        /// Layout de inclusão de condicional
        /// </summary>
        [Description("Inclusão de condicional")]
        InclusaoCondicional = 4,

        /// <summary>
        /// Layout de Devolução de Condicional
        /// </summary>
        [Description("Devolução de condicional")]
        DevolucaoCondicional = 5
    }
}
