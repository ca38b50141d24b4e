/*
 * Declares an empty class that holds no data and serves as the RESPOSTA node type.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

public class SpcConsultaRespostaViewModel
{
    public SpcConsultaRespostaViewModel()
    {
    }
}
