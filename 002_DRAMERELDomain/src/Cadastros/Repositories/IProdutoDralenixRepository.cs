/*
 * Declares storage for ProdutoDralenix records, each fetched per company by either a product Guid
 * or a string produtoDralenixId.
 */
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoDralenixRepository
{
    void Inserir(ProdutoDralenix produtoDralenix);
	void Eliminar(ProdutoDralenix produtoDralenix);	    
	void Atualizar(ProdutoDralenix produtoDralenix);
    ProdutoDralenix RecuperarPorEmpresaIdProdutoId(byte empresaId, Guid produtoId);
    ProdutoDralenix RecuperarPorEmpresaIdProdutoDralenixId(byte empresaId, string produtoDralenixId);
}
