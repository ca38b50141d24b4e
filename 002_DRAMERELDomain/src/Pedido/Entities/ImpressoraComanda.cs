/*
 * Entity configuring a printer for an EmpresaId: its name, its address and an
 * ImprimirItensSeparado flag, plus the ImpressoraComandaGrupo rows linking it to product groups.
 * Fields are set only by the constructor. Grupos is not initialized there and stays null until
 * assigned or loaded.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Model;
namespace DRAMEREL.Domain.Pedido.Entities;

public class ImpressoraComanda : Entity
{
    public ImpressoraComanda(
        Guid id,
        byte empresaId,
        string impressora,
        string endereco,
        bool imprimirItensSeparado)
    {
        Id = id;
        EmpresaId = empresaId;
        Impressora = impressora;
        Endereco = endereco;
        ImprimirItensSeparado = imprimirItensSeparado;
    }

    public byte EmpresaId { get; private set; }
    public string Impressora { get; private set; }
    public string Endereco { get; private set; }
    public bool ImprimirItensSeparado { get; private set; }

    public virtual Empresa Empresa { get; set; }
    public virtual ICollection<ImpressoraComandaGrupo> Grupos { get; set; }
}
