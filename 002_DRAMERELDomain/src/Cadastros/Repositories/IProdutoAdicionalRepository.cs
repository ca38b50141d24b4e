/*
 * Declares storage for ProdutoAdicional records; inserts use Adicionar, and both searches are
 * limited to one company by its byte id and return lists of ProdutoAdicionalBuscarCommand.
 */
using DRAMEREL.Domain.Cadastros.Commands.ProdutoAdicionalCommand;
using DRAMEREL.Domain.Cadastros.Entities;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IProdutoAdicionalRepository
{
	void Adicionar(ProdutoAdicional produtoAdicional);
	void Atualizar(ProdutoAdicional produtoAdicional);
	void Eliminar(ProdutoAdicional produtoAdicional);
	ProdutoAdicional RecuperarPorId(Guid id);
	List<ProdutoAdicionalBuscarCommand> ProcurarPorNome(string nomeProduto, byte empresaId);
	List<ProdutoAdicionalBuscarCommand> ProcurarPorCodigoBarra(string codigoBarra, byte empresaId);
}
