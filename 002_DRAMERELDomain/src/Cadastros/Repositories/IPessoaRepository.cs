/*
 * Declares person persistence; Recuperar methods return Pessoa entities and Procurar methods
 * return PessoaBuscarViewCommand results, with lookups by id, client id, document and text.
 */
using DRAMEREL.Domain.Cadastros.Commands.PessoaCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IPessoaRepository
{
	IEnumerable<Pessoa> RecuperarTodos();
	Pessoa RecuperarPorId(Guid id);
	Pessoa RecuperarPorCpfCnpj(CPFCNPJ documento);
	IEnumerable<Pessoa> RecuperarNome(string nome);
	void Inserir(Pessoa cadastro);
	void Atualizar(Pessoa cadastro);
	void Eliminar(Pessoa cadastro);
	void Eliminar(Guid id);
	Pessoa RecuperarPorClienteId(Guid clienteId);
	PessoaBuscarViewCommand ProcurarPorClienteId(Guid clienteId);
	PessoaBuscarViewCommand ProcurarPorId(Guid id);
	/// <summary>
	/// Takes the document as raw text and returns a sequence, unlike RecuperarPorCpfCnpj, which
	/// takes the CPFCNPJ value object and returns one Pessoa.
	/// </summary>
	IEnumerable<PessoaBuscarViewCommand> ProcurarPorCpfCnpj(string cpfCnpj);
	IEnumerable<PessoaBuscarViewCommand> ProcurarPorTexto(string texto);
	/// <summary>
	/// Fetches several people in one call from a sequence of ids.
	/// </summary>
	IEnumerable<Pessoa> RecuperarPorIds(IEnumerable<Guid> pessoaIds);
}
