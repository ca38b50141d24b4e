/*
 * Declares accountant persistence plus the link between an accountant and a company, the latter
 * keyed by the company's byte id.
 */
using DRAMEREL.Domain.Cadastros.Commands.ContadorCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IContadorRepository
{
	void Inserir(Contador contador);
	void Atualizar(Contador contador);
	void Eliminar(Contador contador);
	/// <summary>
	/// Company ids are bytes here, matching the byte keys used by IEmpresaRepository.
	/// </summary>
	ContadorEmpresa RecuperarContadorEmpresaPorEmpresaId(byte empresaId);
	void InserirEmpresa(ContadorEmpresa contadorEmpresa);
	void AtualizarEmpresa(ContadorEmpresa contadorEmpresa);
	Contador RecuperarPorId(Guid id);
	/// <summary>
	/// Returns an ICollection rather than an IEnumerable, so callers get a Count.
	/// </summary>
	ICollection<ContadorBuscarCommand> ProcurarPorTexto(string texto);
	ContadorBuscarCommand ProcurarPorId(Guid id);
}
