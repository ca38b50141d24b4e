/*
 * Declares city persistence and queries; Recuperar methods return Cidade entities, while Procurar
 * methods return CidadeBuscarCommand results by name, id, or name plus state.
 */
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Collections;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface ICidadeRepository
{
	IEnumerable<Cidade> RecuperarTodos();
	Cidade RecuperarPorID(Guid id);
	IEnumerable<Cidade> RecuperarPorEstado(string uf);
	IEnumerable<Cidade> RecuperarNome(string nome);
	void Inserir(Cidade cidade);
	void Atualizar(Cidade cidade);
	void Eliminar(Cidade cidade);
	/// <summary>
	/// Overload of the entity-based Eliminar that takes only the id.
	/// </summary>
	void Eliminar(Guid id);
	IEnumerable<CidadeBuscarCommand> ProcurarPorNome(string texto);
	CidadeBuscarCommand ProcurarPorId(Guid id);
	CidadeBuscarCommand ProcurarPorNomeEUf(string nomeCidade, string uf);
	/// <summary>
	/// Both this and ObterPorCodigoIbge look a city up by an IBGE code string.
	/// </summary>
	Cidade RecuperarPorCodigoIbge(string codigoIbge);
	Cidade ObterPorCodigoIbge(string ibge);
}
