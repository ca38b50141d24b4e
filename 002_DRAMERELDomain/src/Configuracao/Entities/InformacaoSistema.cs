/*
 * The single system information record holding the executable version, which
 * InformacaoSistemaCommandHandler always stores with id 1.
 */
namespace DRAMEREL.Domain.Configuracao.Entities
{
    public class InformacaoSistema
    {
        protected InformacaoSistema() { }

        public InformacaoSistema(int id, string versaoExe)
        {
            Id = id;
            VersaoExe = versaoExe;
        }

        public int Id { get; private set; }
        public string VersaoExe { get; private set; }
    }
}
