/*
 * Command to insert a quotation, whose id, description and closing date are set by the
 * constructor, together with a list of requested products.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.ControleCotacao.Commands.CotacaoCommands;

public class InserirCotacaoCommand : Command
{
    /// <summary>
    /// The constructor does not set this list, so it stays null until a caller assigns it.
    /// </summary>
    public List<CotacaoProdutoCommand> Produtos { get; set; }

    public InserirCotacaoCommand(Guid id, string descricao, DateTime dataFechamento)
    {
        Id = id;
        Descricao = descricao;
        DataFechamento = dataFechamento;
    }

    public Guid Id { get; private set; }
    public string Descricao { get; private set; }
    public DateTime DataFechamento { get; private set; }
}
