/*
 * Account kinds with explicit values 1 to 6; 0 has no member.
 */
namespace DRAMEREL.Domain.Cadastros.Enums
{
    public enum EEspecieConta
    {
        Caixa = 1,
        Banco = 2,
        ContasReceber = 3,
        ContasPagar = 4,
        Cartao = 5,
        Marketplace = 6
    }
}
