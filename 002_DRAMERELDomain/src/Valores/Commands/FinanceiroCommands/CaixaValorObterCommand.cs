/*
 * Flat record for cash-ledger lookups where the raw signed amount is kept in _valor and its sign
 * drives several read-only views. Valor exposes the absolute value, TipoOperacao gives "D" for
 * negative and "C" for zero or positive, ValorOriginal returns the signed figure, and
 * ValorRecebido subtracts Saldo from it.
 */
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Valores.Enums;
using System;

namespace DRAMEREL.Domain.Valores.Commands.FinanceiroCommands;

public class CaixaValorObterCommand
{
    private DateTime? _dataJuro;

    private decimal _valor;

    public Guid LancamentoId { get; set; }

    public Guid FinanceiroId { get; set; }

    public Guid FinanceiroValorId { get; set; }

    public Guid PessoaId { get; set; }

    public string Historico { get; set; }

    public int? NumeroDuplicata { get; set; }

    public int NumeroNota { get; set; }

    public DateTime DataLancamento { get; set; }

    public string Numero { get; set; }

    public Guid GrupoId { get; set; }

    public string NomeGrupo { get; set; }

    public string Observacao { get; set; }

    public EEspecieConta ContaEspecie { get; set; }

    public EEspecieValor ValorEspecie { get; set; }

    public Guid? VendaId { get; set; }

    public Guid ClienteId { get; set; }

    public Guid FornecedorId { get; set; }

    public Guid FuncionarioId { get; set; }

    public string FuncionarioNome { get; set; }

    public DateTime DataVencimento { get; set; }

    /// <summary>
    /// Uses the signed amount, e.g. _valor 100 and Saldo 30 give 70, while _valor -100 gives -130.
    /// </summary>
    public decimal ValorRecebido
        => _valor - Saldo;

    public DateTime? DataJuro
    {
        // Never reads as null: when unset or set to null, DataVencimento is returned.
        get => _dataJuro ?? DataVencimento;
        set => _dataJuro = value;
    }

    /// <summary>
    /// Esse não pode ser negativo;
    /// </summary>
    public decimal Valor
    {
        get => Math.Abs(_valor);
        set => _valor = value;
    }

    public decimal Saldo { get; set; }

    public string PessoaNome { get; set; }

    public string PessoaDocumento { get; set; }

    public string PessoaTelefone { get; set; }

    public string TipoOperacao
    {
        get => _valor < 0 ? "D" : "C";
        // The empty setter discards writes, so the value always follows the sign of _valor.
        private set { }
    }

    public decimal ValorOriginal
    {
        get => _valor;
        private set { }
    }

    public Guid? ContaBancoId { get; set; }
}
