/*
 * Declares company persistence keyed by a byte id, plus per-company fiscal settings: the last
 * authorized NFe and NFCe number and series, email server configuration, backup folder and the
 * date of the last file dispatch. Parameterless bool queries such as TemControleMarketplace,
 * TemControleClinica and TemOrdemServico take no company id.
 */
using DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Repositories;
public interface IEmpresaRepository
{
    Empresa RecuperarTrackingPorId(byte id);
	Empresa RecuperarPorId(byte id);
    void Inserir(Empresa empresa);
	void Atualizar(Empresa empresa);
	void AtualizarServidorEmail(byte empresaId, DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail configuracao);
	string RecuperarLicencaPorId(byte id);
	EmpresaBuscarCommand ProcurarPorId(byte id);
	IEnumerable<EmpresaBuscarCommand> ProcurarPorTexto(string texto);
	bool ExisteEmpresa();
	/// <summary>
	/// Number and series come back together as a NotaNumeroSerie; AtualizarNumeroNotaNFe and
	/// AtualizarNumeroNotaNFCe write the same type.
	/// </summary>
	NotaNumeroSerie UltimaNFeAutorizada(byte id);
	NotaNumeroSerie UltimaNFCeAutorizada(byte id);
	void AtualizarNumeroNotaNFe(NotaNumeroSerie notaNumeroSerie, byte empresaId);
	void AtualizarNumeroNotaNFCe(NotaNumeroSerie notaNumeroSerie, byte empresaId);
	void AtualizarDataUltimoEnvioArquivosEscritorio(byte empresaId, DateTime dataUltimoEnvio);
	bool TemControleMarketplace();
	bool TemControleClinica();
	string PastaBackupXml(byte empresaId);
    List<string> RetornarListaCnpj();

    bool ExistePessoaId(Guid pessoaId);
    bool TemOrdemServico();
}
