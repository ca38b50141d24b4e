/*
 * Declares an empty class with just a parameterless constructor and no properties.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRetornoRespostaAcertaAcaoCivel
{
    public SpcConsultaRetornoRespostaAcertaAcaoCivel()
    {
    }
}
