/*
 * User account tied to a Funcionario, with login, password, user type and ChaveCriptografia. It
 * also holds collections of Lancamentos, access groups, denied accesses and stations. Eliminar
 * only flags the account and removes nothing. The protected constructor starts Lancamentos as an
 * empty list, while the public constructor leaves every collection null. EhValido stores the
 * UsuarioScope result in ValidationResult.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Configuracao.Entities;
using DRAMEREL.Domain.DefinicaoAcesso.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;


namespace DRAMEREL.Domain.Cadastros.Entities;
public class Usuario : Entity
{
    public Usuario(Guid id, Guid funcionarioId, string login, string senha, ETipoUsuario tipoUsuario, string chaveCriptografia)
    {
        Id = id;
        FuncionarioId = funcionarioId;
        Login = login;
        Senha = senha;
        ChaveCriptografia = chaveCriptografia;
        TipoUsuario = tipoUsuario;
    }
    protected Usuario() {
        Lancamentos = new List<Lancamento>();
    }

    public Guid FuncionarioId { get; private set; }
    public string Login { get; private set; }
    public string Senha { get; private set; }
    /// <summary>
    /// Unlike the other scalars, this property has a public setter.
    /// </summary>
    public string ChaveCriptografia { get; set; }
    public ETipoUsuario TipoUsuario { get; private set; }
    public bool Eliminado { get; private set; }
    public virtual Funcionario Funcionario { get; set; }
    public virtual ICollection<Lancamento> Lancamentos { get; set; }
    public virtual ICollection<GrupoAcessoUsuario> GruposAcessoUsuario { get; set; }
    public virtual ICollection<AcessoNegado> AcessosNegados { get; set; }
    public virtual ICollection<AcessoNegadoPermissao> AcessosNegadosPermissoes { get; set; }
    public virtual ICollection<Estacao> Estacoes { get; set; }

    public void Eliminar()
    {
        Eliminado = true;
    }
    /// <summary>
    /// Stores the value exactly as passed, with no change made here.
    /// </summary>
    public void AlterarSenha(string senha)
    {
        Senha = senha;
    }

    public override bool EhValido()
    {
        var validator = new UsuarioScope();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }
}
