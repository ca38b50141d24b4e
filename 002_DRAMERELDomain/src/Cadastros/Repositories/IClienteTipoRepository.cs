/*
 * Declares client type storage: insert, update, fetch by Guid, and search by type name, with no
 * delete.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IClienteTipoRepository
{
	void Inserir(ClienteTipo tipo);
	void Atualizar(ClienteTipo tipo);
	ClienteTipo RecuperarPorId(Guid id);
	IEnumerable<ClienteTipo> RecuperarPorNomeTipo(string nomeTipo);
}
