/*
 * Vehicle with a plate and a model, both set once by the constructor; the class offers no way to
 * change them.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class Veiculo : Entity
{
    protected Veiculo() { }
    public Veiculo(Guid id, string placa, string modelo)
    {
        Id = id;
        Placa = placa;
        Modelo = modelo;
    }

    public string Placa { get; private set; }
    public string Modelo { get; private set; }
}
