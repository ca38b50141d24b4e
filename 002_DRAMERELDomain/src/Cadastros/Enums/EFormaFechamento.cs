using System.ComponentModel;

namespace DRAMEREL.Domain.Cadastros.Enums
{
    /// <summary>
    /// Closing methods numbered 0 to 3 by position, each carrying a display text in its Description
    /// attribute.
    /// </summary>
    public enum EFormaFechamento
    {
        [Description("Trinta Dias Corridos")] TrintaDiasCorridos,
        [Description("Quize Dias Corridos")] QuinzeDiasCorridos,
        [Description("Dia específico")] DiaEspecifico,
        [Description("Dias corridos")] DiasCorridos
    }
}
