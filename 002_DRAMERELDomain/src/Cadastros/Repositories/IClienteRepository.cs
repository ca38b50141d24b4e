/*
 * Declares client persistence together with the client's authorized people and commercial
 * references, each handled through its own insert, update and delete methods. Lookups return
 * Cliente entities, while search methods return ClienteBuscarCommand results by text, nickname,
 * address, document or phone. Report generation takes a RelatorioClienteFiltroCommand and yields
 * RelatorioClienteCommand rows.
 */
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IClienteRepository
{
	Cliente RecuperarPorId(Guid id);
	Cliente RecuperarPorPessoaId(Guid id);
	/// <summary>
	/// Takes the CPFCNPJ value object, while ProcurarPorCpfCnpj below takes raw text.
	/// </summary>
	Cliente RecuperarPorCpfCnpj(CPFCNPJ documento);
	IEnumerable<ClienteBuscarCommand> ProcurarPorTexto(string texto);
	IEnumerable<ClienteBuscarCommand> ProcurarPorApelido(string apelido);
	IEnumerable<ClienteBuscarCommand> ProcurarPorEndereco(string endereco);
	IEnumerable<ClienteAutorizado> RecuperarAutorizadosPorClienteId(Guid clienteId);
	IEnumerable<ReferenciaComercial> RecuperarReferenciasComerciaisPorClienteId(Guid clienteId);
	ClienteBuscarCommand ProcurarPorId(Guid id);
	void Inserir(Cliente cliente);
	void Atualizar(Cliente cliente);
	/// <summary>
	/// Deletes by id; EliminarCliente takes the entity instead.
	/// </summary>
	void Eliminar(Guid id);
	IEnumerable<ClienteBuscarCommand> ProcurarPorCpfCnpj(string texto);
	void EliminarCliente(Cliente clienteEliminar);
	bool ClienteConfiguradoPrecoCusto(Guid clienteId);
	IEnumerable<ClienteBuscarCommand> ProcurarPorTelefone(string texto);
	IEnumerable<RelatorioClienteCommand> RelatorioClientes(RelatorioClienteFiltroCommand relatorioClienteFiltroCommand);
	void InserirAutorizado(ClienteAutorizado autorizado);
	void AtualizarAutorizado(ClienteAutorizado autorizado);
	void EliminarAutorizado(ClienteAutorizado autorizado);
	void InserirReferenciaComercial(ReferenciaComercial referenciaComercial);
	void AtualizarReferenciaComercial(ReferenciaComercial referenciaComercial);
	void EliminarReferenciaComercial(ReferenciaComercial referenciaComercial);
	/// <summary>
	/// The result is a nullable Guid, so callers must handle the case where no value comes back.
	/// </summary>
	Guid? RecuperarNaturezaOperacaoPadrao(Guid clienteId);
}
