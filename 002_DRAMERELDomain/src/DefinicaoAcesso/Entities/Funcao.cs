/*
 * Defines the access-control function entity and a Factory of fixed instances that together form a
 * tree of named permissions. Each Funcao holds an Id, a slash-separated Caminho, a display
 * Descricao and an optional parent Id, plus navigation members for GrupoAcessoFuncao and
 * AcessoNegado records that nothing here fills. Every Factory getter builds a new Funcao from
 * literal values and gets its parent Id by reading another getter. Reading a deep entry therefore
 * rebuilds its whole ancestor chain up to one of the four parentless roots: Movimentacao,
 * Cadastros, Relatorios and Manutencao. No state is kept between reads, so the getters can be read
 * in any order and any number of times.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.DefinicaoAcesso.Entities
{
    /// <summary>
    /// Derives from Model.Entity, which supplies the Id the constructor assigns; this class
    /// declares no Equals or GetHashCode of its own, so any comparison of two Funcao objects rests
    /// on what that base class does.
    /// </summary>
    public class Funcao : Model.Entity
    {
        /// <summary>
        /// Leaves every property at its default: null strings, null parent Id and null navigation
        /// members. Being protected, it can only be reached by derived types or by reflection;
        /// other code has to go through the four-argument constructor.
        /// </summary>
        protected Funcao() { }

        /// <summary>
        /// Stores the arguments as given, with no checks: a null or empty path or text, an empty
        /// Guid, or a parent Id that matches no Funcao are all accepted. Only the parent Id is set
        /// here; FuncaoPai and both collections stay null, so reading FuncaoPai.Caminho right after
        /// construction throws a NullReferenceException.
        /// </summary>
        public Funcao(Guid id, string caminho, string descricao, Guid? funcaoPaiId)
        {
            Id = id;
            Caminho = caminho;
            Descricao = descricao;
            FuncaoPaiId = funcaoPaiId;
        }

        /// <summary>
        /// A child's path extends its parent's, as Movimento/Caixa/Abrir extends Movimento/Caixa,
        /// but slash count is not always the tree depth: CaixaValoresEliminar has a Valores segment
        /// that no Funcao owns. The private setter means that, outside this class, the value can
        /// only come from the constructor.
        /// </summary>
        public string Caminho { get; private set; }
        /// <summary>
        /// The same text can sit on more than one entry, for example Emitir nota fiscal on both
        /// ControleFiscalEmitir and ControleFiscalConsultaEmitir, so look entries up by Id or
        /// Caminho, not by this value.
        /// </summary>
        public string Descricao { get; private set; }
        /// <summary>
        /// Has a public setter and no initializer, so it is null on every instance built by the
        /// constructor or the Factory; callers must assign a collection or check for null before
        /// iterating or adding.
        /// </summary>
        public ICollection<GrupoAcessoFuncao> GruposAcessoFuncoes { get; set; }
        /// <summary>
        /// Null marks a root. Nothing in this class keeps this value in step with FuncaoPai, so
        /// assigning FuncaoPai afterwards leaves this Id unchanged and the two can disagree.
        /// </summary>
        public Guid? FuncaoPaiId { get; private set; }
        /// <summary>
        /// Declared virtual so derived types can override the accessors; it starts out null even
        /// when FuncaoPaiId has a value, because the constructor sets only the Id.
        /// </summary>
        public virtual Funcao FuncaoPai { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so callers can enumerate it but cannot add through it; changing
        /// its contents means assigning a new sequence. Like the other navigation members it starts
        /// out null.
        /// </summary>
        public virtual IEnumerable<AcessoNegado> AcessosNegados { get; set; }

        /// <summary>
        /// Holds no fields: every member is a computed getter, so nothing is cached and declaration
        /// order does not matter, which is why CadastrosDesossaPeca can use Cadastros, declared far
        /// below it. Each read calls Guid.Parse and allocates anew, and so does every parent read
        /// up the chain. Two reads give two separate objects with equal values. Parent references
        /// must stay acyclic; a getter that reached itself through its parents would recurse until
        /// the stack overflows.
        /// </summary>
        public static class Factory
        {
            /// <summary>
            /// A second-level node whose parent is the Cadastros root; one read builds two Funcao
            /// objects, itself and a Cadastros instance that exists only long enough for its Id to
            /// be copied.
            /// </summary>
            public static Funcao CadastrosDesossaPeca
            {
                get
                {
                    // A malformed Guid literal here would throw FormatException only when this
                    // getter, or any getter below it in the tree, is first read, not when the
                    // class loads.
                    return new Funcao(Guid.Parse("10645308-2227-4437-ba62-7239c9947c7c"), "Cadastro/DesossaPeca", "Incluir cadastro de peça para desossa", Cadastros.Id);
                }
            }

            /// <summary>
            /// Third level: Cadastros, then CadastrosDesossaPeca, then this. One read builds three
            /// objects and keeps only the last one created.
            /// </summary>
            public static Funcao CadastrosDesossaPecaIncluir
            {
                get
                {
                    // CadastrosDesossaPeca.Id is read through the getter, which in turn reads
                    // Cadastros.Id, so the parent chain is resolved again on every access.
                    return new Funcao(Guid.Parse("91a55f79-bccf-44f6-90ae-9564c6d82a91"), "Cadastro/DesossaPeca/Incluir", "Incluir cadastro de peça para desossa", CadastrosDesossaPeca.Id);
                }
            }

            /// <summary>
            /// The Alterar entry is a sibling of Incluir and Eliminar, not a child of either; all
            /// three share the same parent Id.
            /// </summary>
            public static Funcao CadastrosDesossaPecaAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("08da9298-4679-4e8b-995f-9c8b343a2d8d"), "Cadastro/DesossaPeca/Alterar", "Alterar cadastro de peça para desossa", CadastrosDesossaPeca.Id);
                }
            }

            public static Funcao CadastrosDesossaPecaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("3c2a9cd8-dc51-42ac-90a4-5b7aa4ae17bc"), "Cadastro/DesossaPeca/Eliminar", "Eliminar cadastro de peça para desossa", CadastrosDesossaPeca.Id);
                }
            }

            /// <summary>
            /// Sits under the Movimentacao root, while CadastrosDesossaPeca sits under Cadastros;
            /// their Caminho prefixes, Movimento/ and Cadastro/, keep the two branches apart.
            /// </summary>
            public static Funcao Desossa
            {
                get
                {
                    // Reading Movimentacao.Id here builds the root as a throwaway object; the
                    // returned Desossa holds only that Guid, not a reference to it.
                    return new Funcao(Guid.Parse("a6cac8b2-baf0-4baa-b774-bad21910de21"), "Movimento/Desossa", "Desossa", Movimentacao.Id);
                }
            }

            public static Funcao DesossaIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("7d38c70b-b926-4f4d-8299-759f8df47a4f"), "Movimento/Desossa/Incluir", "Incluir desossa", Desossa.Id);
                }
            }

            /// <summary>
            /// The Desossa branch has Incluir and Eliminar entries only; this Factory defines no
            /// Alterar entry under it.
            /// </summary>
            public static Funcao DesossaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("4ec665a6-fac7-47e4-9448-d3be9aaf9fdc"), "Movimento/Desossa/Eliminar", "Eliminar desossa", Desossa.Id);
                }
            }

            /// <summary>
            /// Starts the Receita group under Cadastros, which follows the Incluir, Alterar,
            /// Eliminar layout used by most Cadastros groups.
            /// </summary>
            public static Funcao CadastrosReceita
            {
                get
                {
                    return new Funcao(Guid.Parse("49ddacee-39a4-4d78-aa71-522e18d627d2"), "Cadastro/Receita", "Incluir cadastro de receita", Cadastros.Id);
                }
            }

            public static Funcao CadastrosReceitaIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("d541d75e-1c8a-4be3-85a8-115509d5c35c"), "Cadastro/Receita/Incluir", "Incluir cadastro de receita", CadastrosReceita.Id);
                }
            }

            public static Funcao CadastrosReceitaAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("798015f9-3994-4843-b859-1133dc49e286"), "Cadastro/Receita/Alterar", "Alterar cadastro de receita", CadastrosReceita.Id);
                }
            }

            public static Funcao CadastrosReceitaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("cd403aca-7161-4c4a-8de8-b8f708c88a16"), "Cadastro/Receita/Eliminar", "Eliminar cadastro de receita", CadastrosReceita.Id);
                }
            }

            /// <summary>
            /// Receita also appears under Movimentacao through this node, with Incluir and Eliminar
            /// children only; it is a separate node from CadastrosReceita, with its own Id and a
            /// parent on another branch.
            /// </summary>
            public static Funcao ProducaoReceita
            {
                get
                {
                    return new Funcao(Guid.Parse("22d36e04-1c48-4f7f-bf56-9f4ae522f9f5"), "Movimento/ProducaoReceita", "Produção de receitas", Movimentacao.Id);
                }
            }

            public static Funcao ProducaoReceitaIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("41616127-f62f-4097-a0ea-eef3ded0a7ea"), "Movimento/ProducaoReceita/Incluir", "Incluir produção de receita", ProducaoReceita.Id);
                }
            }

            /// <summary>
            /// Parent is ProducaoReceita, so the chain is Movimentacao, ProducaoReceita, this:
            /// three objects per read.
            /// </summary>
            public static Funcao ProducaoReceitaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("3a0d10c4-d8e9-42cf-91e5-4a6208414425"), "Movimento/ProducaoReceita/Eliminar", "Eliminar produção de receita", ProducaoReceita.Id);
                }
            }

            /// <summary>
            /// Root of the Movimento branch. With a null parent Id it builds one object and ends
            /// every recursive chain below it. Its Caminho is Movimento, not the member name, so
            /// any path matching must use the Caminho text.
            /// </summary>
            public static Funcao Movimentacao
            {
                get
                {
                    // Passing null here is what makes this a root; every other getter in the
                    // Movimento branch ends, directly or through ancestors, in this one.
                    return new Funcao(Guid.Parse("9fdd8800-4123-4044-bed1-31dc6f1d7848"), "Movimento", "Movimento", null);
                }
            }

            /// <summary>
            /// Root whose Caminho is the singular Cadastro while the member name is plural; each of
            /// its direct children here has a Caminho beginning with Cadastro/.
            /// </summary>
            public static Funcao Cadastros
            {
                get
                {
                    return new Funcao(Guid.Parse("91623bd7-a825-4ab4-b755-583f82f6cfc3"), "Cadastro", "Cadastros", null);
                }
            }

            /// <summary>
            /// Root of the reports branch, Caminho Relatorio. Every entry under it is a direct
            /// child with no children of its own, so that branch is two levels deep.
            /// </summary>
            public static Funcao Relatorios
            {
                get
                {
                    return new Funcao(Guid.Parse("3b216d03-399a-459f-a27a-8fa637cc3a3a"), "Relatorio", "Relatórios", null);
                }
            }

            /// <summary>
            /// Root of the maintenance branch; here the Caminho matches the member name. Its
            /// children include the LayoutRelatorio group, which therefore lives under Manutencao,
            /// not Relatorios.
            /// </summary>
            public static Funcao Manutencao
            {
                get
                {
                    return new Funcao(Guid.Parse("99617465-09ca-4de1-a9b2-978460c21380"), "Manutencao", "Manutenção", null);
                }
            }

            /// <summary>
            /// Parent of six entries in this Factory: desconto, limite excedido, eliminar,
            /// imprimir, aferição and trocar cliente, each one level below it.
            /// </summary>
            public static Funcao Vendas
            {
                get
                {
                    return new Funcao(Guid.Parse("0f9d4dd0-a85d-4f02-9cc6-e2c8fb000972"), "Movimento/Vendas", "Realizar vendas", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Member names in this group do not all share one prefix: this one starts with Venda
            /// while most siblings start with Vendas, and the Caminho segment is just Desconto.
            /// Match on Caminho or Id, not on member names.
            /// </summary>
            public static Funcao VendaAplicarDesconto
            {
                get
                {
                    return new Funcao(Guid.Parse("4aa89d88-b7a5-4961-b64b-a4da945670fc"), "Movimento/Vendas/Desconto", "Aplicar desconto", Vendas.Id);
                }
            }

            /// <summary>
            /// Parent is Vendas, giving the chain Movimentacao, Vendas, this; one read builds three
            /// Funcao objects.
            /// </summary>
            public static Funcao VendaLiberarClienteLimiteExcedido
            {
                get
                {
                    return new Funcao(Guid.Parse("62ae9d2f-9ae3-438d-aeee-0b1e1aa8cafd"), "Movimento/Vendas/ClienteLimiteExcedido", "Venda para cliente com limite excedido", Vendas.Id);
                }
            }

            public static Funcao VendasEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("e8d327e4-9507-42bf-b59c-76643c5062a2"), "Movimento/Vendas/Eliminar", "Eliminar venda", Vendas.Id);
                }
            }

            public static Funcao VendasImprimir
            {
                get
                {
                    return new Funcao(Guid.Parse("930301e8-a546-408a-b093-df645c9c652a"), "Movimento/Vendas/Imprimir", "Imprimir venda", Vendas.Id);
                }
            }

            public static Funcao VendasAfericao
            {
                get
                {
                    return new Funcao(Guid.Parse("061ef099-9e09-44cd-8254-1c0afb97b031"), "Movimento/Vendas/Afericao", "Registrar aferição", Vendas.Id);
                }
            }

            public static Funcao VendasTrocarCliente
            {
                get
                {
                    return new Funcao(Guid.Parse("ab80f341-2d65-40c3-b715-852d40c343db"), "Movimento/Vendas/TrocarCliente", "Trocar cliente de uma venda", Vendas.Id);
                }
            }

            /// <summary>
            /// Has nine direct children in this Factory, and CaixaFechar has two more below it,
            /// making this the root of a four-level subtree.
            /// </summary>
            public static Funcao Caixa
            {
                get
                {
                    return new Funcao(Guid.Parse("d18f4fae-0beb-42ec-b5d4-c19606d887a4"), "Movimento/Caixa", "Caixa diário", Movimentacao.Id);
                }
            }

            /// <summary>
            /// CaixaAbrir and CaixaFechar are siblings; only CaixaFechar has children.
            /// </summary>
            public static Funcao CaixaAbrir
            {
                get
                {
                    return new Funcao(Guid.Parse("16222f37-22ea-4ef6-ac3f-dd93115b12a2"), "Movimento/Caixa/Abrir", "Abrir caixa", Caixa.Id);
                }
            }

            public static Funcao CaixaFechar
            {
                get
                {
                    return new Funcao(Guid.Parse("cff6d9b8-46c1-4edd-afcf-ccb44c798be7"), "Movimento/Caixa/Fechar", "Fechar caixa", Caixa.Id);
                }
            }

            /// <summary>
            /// Fourth level: Movimentacao, Caixa, CaixaFechar, then this. One read builds four
            /// objects, and Guid.Parse runs four times.
            /// </summary>
            public static Funcao CaixaFecharEstouroBico
            {
                get
                {
                    // CaixaFechar.Id is read here, which reads Caixa.Id, which reads
                    // Movimentacao.Id; each step is a fresh getter call with its own allocation.
                    return new Funcao(Guid.Parse("21bd3153-815a-4067-9cc5-6ddcbd69c773"), "Movimento/Caixa/Fechar/EstouroBico", "Fechar caixa com estouro de bico", CaixaFechar.Id);
                }
            }

            /// <summary>
            /// The member name ends in DiferencaBico while the Caminho ends in DiferencaLeitura;
            /// code that locates this entry by path has to use the Caminho text.
            /// </summary>
            public static Funcao CaixaFecharDiferencaBico
            {
                get
                {
                    return new Funcao(Guid.Parse("6ac63841-baed-4e5d-802e-f43dd0d0fa50"), "Movimento/Caixa/Fechar/DiferencaLeitura", "Fechar caixa com diferença de leitura pendente", CaixaFechar.Id);
                }
            }

            /// <summary>
            /// A direct child of Caixa, not of CaixaFechar, even though it concerns viewing values;
            /// its Caminho has no Fechar segment.
            /// </summary>
            public static Funcao CaixaVisualizarLancamentosCaixaCego
            {
                get
                {
                    return new Funcao(Guid.Parse("cfde9a12-893f-47a6-91d5-b6dbea043597"), "Movimento/Caixa/VisualizarCaixaCego", "Visualizar valores quando caixa cego", Caixa.Id);
                }
            }

            public static Funcao CaixaEstornarFechamento
            {
                get
                {
                    return new Funcao(Guid.Parse("e0783baa-6528-4266-a28b-2be44d732cc6"), "Movimento/Caixa/EstornarFechamento", "Estornar caixa fechado", Caixa.Id);
                }
            }

            public static Funcao CaixaProcurarCaixaFechado
            {
                get
                {
                    return new Funcao(Guid.Parse("cf0527ab-8256-4248-9d80-a653db1ab4b0"), "Movimento/Caixa/ProcurarCaixaFechado", "Procurar caixa fechado", Caixa.Id);
                }
            }

            public static Funcao CaixaOpcoes
            {
                get
                {
                    return new Funcao(Guid.Parse("95c0eaaf-1820-41e1-b99c-eb587c6297c6"), "Movimento/Caixa/Opcoes", "Opções do caixa", Caixa.Id);
                }
            }

            /// <summary>
            /// The Caminho segment is Transferencia while the member name says TransferenciaSaldo;
            /// the parent is Caixa, like its neighbours.
            /// </summary>
            public static Funcao CaixaTransferenciaSaldo
            {
                get
                {
                    return new Funcao(Guid.Parse("e9347aaa-0756-4ed4-be22-7d626d1eb433"), "Movimento/Caixa/Transferencia", "Realizar suprimento / sangria", Caixa.Id);
                }
            }

            public static Funcao CaixaVisualizarCaixaOutroFuncionario
            {
                get
                {
                    return new Funcao(Guid.Parse("5e108c92-9164-4ab0-a17c-72237f145a4a"), "Movimento/Caixa/VisualizarCaixaOutroFuncionario", "Visualizar caixa de outro funcionário", Caixa.Id);
                }
            }

            /// <summary>
            /// Parent is Caixa itself: no Movimento/Caixa/Valores entry exists in this Factory, so
            /// walking up from here by parent Id skips the Valores path segment and lands on Caixa.
            /// </summary>
            public static Funcao CaixaValoresEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("a2fa3862-0d05-4420-99fe-acb98b20ba22"), "Movimento/Caixa/Valores/Eliminar", "Eliminar valor do caixa", Caixa.Id);
                }
            }

            /// <summary>
            /// Has a single child in this Factory, FinanceiroContasPagar, one level below it.
            /// </summary>
            public static Funcao Financeiro
            {
                get
                {
                    return new Funcao(Guid.Parse("f80a3287-b260-44f6-9df1-e49c270aa4cd"), "Movimento/Financeiro", "Acesso ao gerenciador financeiro", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Chain is Movimentacao, Financeiro, this: three objects per read.
            /// </summary>
            public static Funcao FinanceiroContasPagar
            {
                get
                {
                    return new Funcao(Guid.Parse("b7e8078d-4c96-4064-8b36-782e73dd3b82"), "Movimento/Financeiro/ContasPagar", "Contas a pagar", Financeiro.Id);
                }
            }

            /// <summary>
            /// Root of the deepest chain in this Factory, which reaches five levels through
            /// ContaClientePendente and ContaClientePendenteBaixar.
            /// </summary>
            public static Funcao ContaCliente
            {
                get
                {
                    return new Funcao(Guid.Parse("116bfb46-effb-48c7-beff-ca0677c3038c"), "Movimento/ContaCliente", "Conta do cliente", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Parent of the Baixar, Incluir, Prorrogar,
            /// CANCELADAContaClientePendenteEmitirNotaFiscal and Eliminar entries; Baixar alone has
            /// a child of its own.
            /// </summary>
            public static Funcao ContaClientePendente
            {
                get
                {
                    return new Funcao(Guid.Parse("905624a0-4e8f-4e82-aac7-dd2c913b4fb8"), "Movimento/ContaCliente/Pendente", "Contas pendentes", ContaCliente.Id);
                }
            }

            public static Funcao ContaClientePendenteBaixar
            {
                get
                {
                    return new Funcao(Guid.Parse("25989956-acda-4e08-9c78-8f5946669d92"), "Movimento/ContaCliente/Pendente/Baixar", "Baixar conta do cliente", ContaClientePendente.Id);
                }
            }

            /// <summary>
            /// Five levels deep: reading it calls ContaClientePendenteBaixar, which calls
            /// ContaClientePendente, which calls ContaCliente, which calls Movimentacao. Five
            /// Funcao objects and five Guid.Parse calls, of which only this one object is returned.
            /// </summary>
            public static Funcao ContaClientePendenteBaixarAplicarDesconto
            {
                get
                {
                    // The parent Id comes from ContaClientePendenteBaixar.Id, so changing that
                    // parent's Guid literal changes this entry's FuncaoPaiId too without any edit
                    // here.
                    return new Funcao(Guid.Parse("ca30a916-05e1-4c15-8439-f763338215e5"), "Movimento/ContaCliente/Pendente/Baixar/AplicarDesconto", "Aplicar desconto no vencimento a prazo", ContaClientePendenteBaixar.Id);
                }
            }

            public static Funcao ContaClientePendenteIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("ec08b0ed-af06-4013-8224-050b6f1ea2e8"), "Movimento/ContaCliente/Pendente/Incluir", "Incluir conta do cliente", ContaClientePendente.Id);
                }
            }

            public static Funcao ContaClientePendenteProrrogar
            {
                get
                {
                    return new Funcao(Guid.Parse("6e585738-f671-4e60-9004-43f465d08a1b"), "Movimento/ContaCliente/Pendente/Prorrogar", "Prorrogar vencimento", ContaClientePendente.Id);
                }
            }

            /// <summary>
            /// Built exactly like its siblings, with ContaClientePendente as parent; its Caminho
            /// and Id are its own, separate from the ControleFiscal entries whose Descricao
            /// matches.
            /// </summary>
            public static Funcao CANCELADAContaClientePendenteEmitirNotaFiscal
            {
                get
                {
                    return new Funcao(Guid.Parse("7e73e0c5-50a7-4c86-b97e-63cff83c99e3"), "Movimento/ContaCliente/Pendente/EmitirNotaFiscal", "Emitir nota fiscal", ContaClientePendente.Id);
                }
            }

            public static Funcao ContaClientePendenteEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("b22ff51a-6a66-4328-8fd0-cfb76f917d5e"), "Movimento/ContaCliente/Pendente/Eliminar", "Eliminar venda", ContaClientePendente.Id);
                }
            }

            /// <summary>
            /// Second child branch under ContaCliente, beside ContaClientePendente; its single
            /// child is the Estorno entry.
            /// </summary>
            public static Funcao ContaClienteHistorico
            {
                get
                {
                    return new Funcao(Guid.Parse("6d28dce5-447b-4938-a622-6b8b0a01d167"), "Movimento/ContaCliente/Historico", "Histórico de contas", ContaCliente.Id);
                }
            }

            /// <summary>
            /// Chain is Movimentacao, ContaCliente, ContaClienteHistorico, this: four objects per
            /// read.
            /// </summary>
            public static Funcao ContaClienteHistoricoEstorno
            {
                get
                {
                    return new Funcao(Guid.Parse("0388d2e0-3efb-4184-a151-10610345f26c"), "Movimento/ContaCliente/Historico/Estorno", "Estornar recebimento do cliente", ContaClienteHistorico.Id);
                }
            }

            /// <summary>
            /// A direct child of ContaCliente, so it is a sibling of the Pendente and Historico
            /// nodes rather than nested under either.
            /// </summary>
            public static Funcao ContaClienteGerarNotaEletronica
            {
                get
                {
                    return new Funcao(Guid.Parse("d95334d9-0c22-4174-8b98-b778cb624d4b"), "Movimento/ContaCliente/GerarNotaEletronica", "Gerar nota fiscal", ContaCliente.Id);
                }
            }

            /// <summary>
            /// Parent of three entries, Consulta, Lancar and Manifesto; only Consulta has a child
            /// of its own.
            /// </summary>
            public static Funcao Compras
            {
                get
                {
                    return new Funcao(Guid.Parse("24fc3a7e-89b4-4f2f-a1d7-888b2d3423d0"), "Movimento/Compras", "Compras", Movimentacao.Id);
                }
            }

            public static Funcao ComprasConsulta
            {
                get
                {
                    return new Funcao(Guid.Parse("1dad8e7e-1f4b-498b-ac68-f35301800964"), "Movimento/Compras/Consulta", "Consultar compras", Compras.Id);
                }
            }

            /// <summary>
            /// Chain is Movimentacao, Compras, ComprasConsulta, this: four objects built per read.
            /// </summary>
            public static Funcao ComprasConsultaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("ed6d4aa2-8951-46b4-a31a-44c0ed0f41e8"), "Movimento/Compras/Consulta/Eliminar", "Eliminar compra", ComprasConsulta.Id);
                }
            }

            /// <summary>
            /// Caminho segment Lancar, member name ComprasLancar; a direct child of Compras and
            /// sibling of ComprasConsulta.
            /// </summary>
            public static Funcao ComprasLancar
            {
                get
                {
                    return new Funcao(Guid.Parse("9a389aa8-d06e-4ff3-968f-dd134876b02c"), "Movimento/Compras/Lancar", "Registrar compra", Compras.Id);
                }
            }

            public static Funcao ComprasManifesto
            {
                get
                {
                    return new Funcao(Guid.Parse("695f8317-5b45-431d-8088-fb435f95df79"), "Movimento/Compras/Manifesto", "Manifesto do destinatário", Compras.Id);
                }
            }

            /// <summary>
            /// A leaf directly under Movimentacao; no entry in this Factory uses it as parent.
            /// </summary>
            public static Funcao ControleOS
            {
                get
                {
                    return new Funcao(Guid.Parse("d6c1ce0c-75ff-4cc2-a227-dd8a1eb53904"), "Movimento/ControleOS", "Controle de ordem de serviço", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Parent of four groups: Consulta, Emitir, ArquivosFiscais and EstoqueInventario.
            /// Consulta has five children, ArquivosFiscais three and EstoqueInventario two.
            /// </summary>
            public static Funcao ControleFiscal
            {
                get
                {
                    return new Funcao(Guid.Parse("c9c1ce0c-75ff-4cc2-a227-dd8a1eb53904"), "Movimento/ControleFiscal", "Controle fiscal", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Its children Eliminar, Cancelar, Inutilizar, Opcoes and Emitir all sit one level
            /// below it, at the fourth level of the tree.
            /// </summary>
            public static Funcao ControleFiscalConsulta
            {
                get
                {
                    return new Funcao(Guid.Parse("0eaaea9a-f5a3-4f9c-84ac-e42e90aefae8"), "Movimento/ControleFiscal/Consulta", "Consulta de notas fiscais", ControleFiscal.Id);
                }
            }

            public static Funcao ControleFiscalConsultaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("470dc6f0-272c-417d-aedb-c4f7aa6c4ea5"), "Movimento/ControleFiscal/Consulta/Eliminar", "Eliminar nota fiscal", ControleFiscalConsulta.Id);
                }
            }

            /// <summary>
            /// Chain is Movimentacao, ControleFiscal, ControleFiscalConsulta, this: four objects
            /// per read.
            /// </summary>
            public static Funcao ControleFiscalConsultaCancelar
            {
                get
                {
                    return new Funcao(Guid.Parse("9d1b1a0c-7a6a-4b92-927a-7664b726418e"), "Movimento/ControleFiscal/Consulta/Cancelar", "Cancelar nota fiscal", ControleFiscalConsulta.Id);
                }
            }

            public static Funcao ControleFiscalConsultaInutilizar
            {
                get
                {
                    return new Funcao(Guid.Parse("4590b1fc-6ba1-4de7-aae3-5b5aaa87f0ca"), "Movimento/ControleFiscal/Consulta/Inutilizar", "Inutilizar nota fiscal", ControleFiscalConsulta.Id);
                }
            }

            public static Funcao ControleFiscalConsultaOpcoes
            {
                get
                {
                    return new Funcao(Guid.Parse("5affd331-fd7d-4144-ad3e-fc5a5535159c"), "Movimento/ControleFiscal/Consulta/Opcoes", "Opções nota fiscal", ControleFiscalConsulta.Id);
                }
            }

            public static Funcao ControleFiscalConsultaEmitir
            {
                get
                {
                    return new Funcao(Guid.Parse("da44994e-9663-40ee-9f96-bc16fd8647a1"), "Movimento/ControleFiscal/Consulta/Emitir", "Emitir nota fiscal", ControleFiscalConsulta.Id);
                }
            }

            /// <summary>
            /// A third-level node directly under ControleFiscal, separate from
            /// ControleFiscalConsultaEmitir one level lower: they share a Descricao but have
            /// different Ids, paths and parents.
            /// </summary>
            public static Funcao ControleFiscalEmitir
            {
                get
                {
                    return new Funcao(Guid.Parse("5176f481-cfb2-4eaa-8a3c-02f06f415f47"), "Movimento/ControleFiscal/Emitir", "Emitir nota fiscal", ControleFiscal.Id);
                }
            }

            /// <summary>
            /// Parent of the SpedFiscal, SpedContribuicoes and IbpTax entries, each one level below
            /// it.
            /// </summary>
            public static Funcao ControleFiscalArquivosFiscais
            {
                get
                {
                    return new Funcao(Guid.Parse("3786547d-8d0c-4242-82b7-2689efc28dc0"), "Movimento/ControleFiscal/ArquivosFiscais", "Arquivos fiscais", ControleFiscal.Id);
                }
            }

            /// <summary>
            /// Four levels deep: ControleFiscalArquivosFiscais, ControleFiscal and Movimentacao are
            /// each rebuilt on every read.
            /// </summary>
            public static Funcao ControleFiscalArquivosFiscaisSpedFiscal
            {
                get
                {
                    return new Funcao(Guid.Parse("190b6e0c-a843-4230-af49-fb94c23831f2"), "Movimento/ControleFiscal/ArquivosFiscais/SpedFiscal", "Sped Fiscal (ICMS / IPI)", ControleFiscalArquivosFiscais.Id);
                }
            }

            public static Funcao ControleFiscalArquivosFiscaisSpedContribuicoes
            {
                get
                {
                    return new Funcao(Guid.Parse("3b1215e3-2b2b-44fe-8875-b79a7ab5c70c"), "Movimento/ControleFiscal/ArquivosFiscais/SpedContribuicoes", "Sped Contribuições (Pis / Cofins)", ControleFiscalArquivosFiscais.Id);
                }
            }

            public static Funcao ControleFiscalArquivosFiscaisIbpTax
            {
                get
                {
                    return new Funcao(Guid.Parse("b4c14b1e-56ef-469e-b414-5d51a52bbace"), "Movimento/ControleFiscal/ArquivosFiscais/IbpTax", "IBP Tax (Lei de olho no imposto)", ControleFiscalArquivosFiscais.Id);
                }
            }

            /// <summary>
            /// Groups the Novo and Eliminar entries for inventory; it sits under ControleFiscal,
            /// not under MovimentacaoEstoque.
            /// </summary>
            public static Funcao ControleFiscalEstoqueInventario
            {
                get
                {
                    return new Funcao(Guid.Parse("e29e9e3b-1b31-4fd6-ab64-7d3288a3c936"), "Movimento/ControleFiscal/EstoqueInventario", "Estoque Inventário", ControleFiscal.Id);
                }
            }

            public static Funcao ControleFiscalEstoqueInventarioNovo
            {
                get
                {
                    return new Funcao(Guid.Parse("96b2ad94-7e0f-46b5-bbe5-4a7da386fa51"), "Movimento/ControleFiscal/EstoqueInventario/Novo", "Novo estoque inventário", ControleFiscalEstoqueInventario.Id);
                }
            }

            public static Funcao ControleFiscalEstoqueInventarioEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("82d78cdc-e254-4c50-8201-0ab4d6a9dbef"), "Movimento/ControleFiscal/EstoqueInventario/Eliminar", "Eliminar estoque inventário", ControleFiscalEstoqueInventario.Id);
                }
            }

            /// <summary>
            /// Parent of Consulta, Novo and AjusteEstoque; Consulta and AjusteEstoque each have one
            /// Eliminar child.
            /// </summary>
            public static Funcao MovimentacaoEstoque
            {
                get
                {
                    return new Funcao(Guid.Parse("9dce023a-9da7-4b43-905b-ef7b3a35ad9e"), "Movimento/MovimentacaoEstoque", "Movimentação de estoque", Movimentacao.Id);
                }
            }

            public static Funcao MovimentacaoEstoqueConsulta
            {
                get
                {
                    return new Funcao(Guid.Parse("ed7e3f4b-fc25-4d8c-a1c5-a25048078dab"), "Movimento/MovimentacaoEstoque/Consulta", "Consulta de movimentações", MovimentacaoEstoque.Id);
                }
            }

            public static Funcao MovimentacaoEstoqueNovo
            {
                get
                {
                    return new Funcao(Guid.Parse("ed3bfc58-7136-462a-a0b8-42032f748c2e"), "Movimento/MovimentacaoEstoque/Novo", "Nova movimentação de estoque", MovimentacaoEstoque.Id);
                }
            }

            /// <summary>
            /// The member name ends in Elimina while its Caminho segment is Eliminar; lookups by
            /// path must use the Caminho value.
            /// </summary>
            public static Funcao MovimentacaoEstoqueConsultaElimina
            {
                get
                {
                    return new Funcao(Guid.Parse("e0fd46bc-5cd5-448d-a011-e77dd1762dc0"), "Movimento/MovimentacaoEstoque/Consulta/Eliminar", "Eliminar movimentação de estoque", MovimentacaoEstoqueConsulta.Id);
                }
            }

            /// <summary>
            /// Sibling of MovimentacaoEstoqueConsulta and MovimentacaoEstoqueNovo; its own Eliminar
            /// child is four levels deep.
            /// </summary>
            public static Funcao MovimentacaoEstoqueAjusteEstoque
            {
                get
                {
                    return new Funcao(Guid.Parse("3591ad0e-0698-4974-9953-c34ab0072b2f"), "Movimento/MovimentacaoEstoque/AjusteEstoque", "Ajustes estoque", MovimentacaoEstoque.Id);
                }
            }

            public static Funcao MovimentacaoEstoqueAjusteEstoqueEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("7f46e1d7-2e88-4911-81ab-b83958d1ff8a"), "Movimento/MovimentacaoEstoque/AjusteEstoque/Eliminar", "Eliminar ajuste de estoque", MovimentacaoEstoqueAjusteEstoque.Id);
                }
            }

            /// <summary>
            /// A leaf under Movimentacao with no child entries in this Factory, like Agenda,
            /// Clinica and ManutencaoProduto below it.
            /// </summary>
            public static Funcao Orcamento
            {
                get
                {
                    return new Funcao(Guid.Parse("dd8e421c-eeb5-40c5-9bed-6438b24e9bbb"), "Movimento/Orcamento", "Orçamentos", Movimentacao.Id);
                }
            }

            public static Funcao MovimentacaoAgenda
            {
                get
                {
                    return new Funcao(Guid.Parse("35ec709a-586a-4531-9aac-7a77e23f2b28"), "Movimento/Agenda", "Agenda de compromisso", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Caminho Movimento/Clinica; a direct child of the Movimentacao root with no children
            /// of its own.
            /// </summary>
            public static Funcao MovimentacaoClinica
            {
                get
                {
                    return new Funcao(Guid.Parse("da392e43-3c2b-4859-9283-66b76ba00af9"), "Movimento/Clinica", "Clinica", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Despite the Manutencao in its name this sits under the Movimentacao root; its
            /// Caminho starts with Movimento/, not Manutencao/.
            /// </summary>
            public static Funcao MovimentacaoManutencaoProduto
            {
                get
                {
                    return new Funcao(Guid.Parse("4c970f7d-cada-41a0-8272-614ad3b5fc5c"), "Movimento/ManutencaoProduto", "Manutenção de produtos", Movimentacao.Id);
                }
            }

            /// <summary>
            /// Follows the common Cadastros layout: a group node under Cadastros with Incluir,
            /// Alterar and Eliminar children, each three levels deep.
            /// </summary>
            public static Funcao CadastrosCliente
            {
                get
                {
                    return new Funcao(Guid.Parse("e559c292-92a7-44bf-af80-6983350c8d94"), "Cadastro/Cliente", "Cadastro de cliente", Cadastros.Id);
                }
            }

            public static Funcao CadastrosClienteIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("2ba253db-51ce-4e15-9a8d-339016e7c159"), "Cadastro/Cliente/Incluir", "Incluir cadastro de cliente", CadastrosCliente.Id);
                }
            }

            public static Funcao CadastrosClienteAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("867696ce-08d2-4586-8feb-fb06ec5af468"), "Cadastro/Cliente/Alterar", "Alterar cadastro de cliente", CadastrosCliente.Id);
                }
            }
            
            /// <summary>
            /// Chain is Cadastros, CadastrosCliente, this: three objects per read.
            /// </summary>
            public static Funcao CadastrosClienteEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("9c6ce4b3-a664-46cd-b48d-fc75f87dffc7"), "Cadastro/Cliente/Eliminar", "Eliminar cadastro de cliente", CadastrosCliente.Id);
                }
            }

            /// <summary>
            /// A sibling of CadastrosFornecedor, not its child. A plain prefix test on
            /// Cadastro/Fornecedor without a trailing slash would also match this path and
            /// Cadastro/FornecedorTipo.
            /// </summary>
            public static Funcao CadastrosFornecedorConfidencial
            {
                get
                {
                    return new Funcao(Guid.Parse("48a9e397-73d1-4ecf-bd8c-2f0449d1155b"), "Cadastro/FornecedorConfidencial", "Cadastro de fornecedores confidenciais", Cadastros.Id);
                }
            }

            /// <summary>
            /// The Fornecedor group has the usual three action children; the confidential and tipo
            /// entries are separate second-level groups.
            /// </summary>
            public static Funcao CadastrosFornecedor
            {
                get
                {
                    return new Funcao(Guid.Parse("71918c3d-96e2-4797-bb9e-2d9338a13793"), "Cadastro/Fornecedor", "Cadastro de fornecedor", Cadastros.Id);
                }
            }

            public static Funcao CadastrosFornecedorIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("47e23391-2810-4a21-86a6-68986709847e"), "Cadastro/Fornecedor/Incluir", "Incluir cadastro de fornecedor", CadastrosFornecedor.Id);
                }
            }

            public static Funcao CadastrosFornecedorAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("261d30c1-ac6d-4411-9450-194fe2a5a840"), "Cadastro/Fornecedor/Alterar", "Alterar cadastro de fornecedor", CadastrosFornecedor.Id);
                }
            }

            public static Funcao CadastrosFornecedorEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("11004855-7c36-4277-aac1-9f21f2abfc4d"), "Cadastro/Fornecedor/Eliminar", "Eliminar cadastro de fornecedor", CadastrosFornecedor.Id);
                }
            }

            /// <summary>
            /// Group node for supplier types, with Incluir, Alterar and Eliminar children; its
            /// Caminho segment is FornecedorTipo.
            /// </summary>
            public static Funcao CadastrosFornecedorTipo
            {
                get
                {
                    return new Funcao(Guid.Parse("e043e3b7-d04a-4a1c-ad95-2985388dee66"), "Cadastro/FornecedorTipo", "Cadastro de tipo de fornecedor", Cadastros.Id);
                }
            }

            public static Funcao CadastrosFornecedorTipoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("207dcec0-18a2-4ced-b07e-0e9e5b879f93"), "Cadastro/FornecedorTipo/Incluir", "Incluir cadastro de tipo de fornecedor", CadastrosFornecedorTipo.Id);
                }
            }

            public static Funcao CadastrosFornecedorTipoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("b30ef16c-904e-4b07-8d3d-2635f2d50179"), "Cadastro/FornecedorTipo/Alterar", "Alterar cadastro de tipo de fornecedor", CadastrosFornecedorTipo.Id);
                }
            }

            public static Funcao CadastrosFornecedorTipoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("b546be03-0c4f-48c8-8c52-505a77d9caaa"), "Cadastro/FornecedorTipo/Eliminar", "Eliminar cadastro de tipo de fornecedor", CadastrosFornecedorTipo.Id);
                }
            }

            /// <summary>
            /// Prefix checks on Cadastro/Produto without a trailing slash also match
            /// Cadastro/ProdutoAdicional and Cadastro/ProdutoSubgrupo, which are separate groups.
            /// </summary>
            public static Funcao CadastrosProduto
            {
                get
                {
                    return new Funcao(Guid.Parse("541cd739-0823-4b46-82b9-b301cf570bfa"), "Cadastro/Produto", "Cadastro de produto", Cadastros.Id);
                }
            }

            public static Funcao CadastrosProdutoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("ef0fe465-2225-4037-921a-2a7ece9a4c83"), "Cadastro/Produto/Incluir", "Incluir cadastro de produto", CadastrosProduto.Id);
                }
            }

            public static Funcao CadastrosProdutoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("9a0bcb26-62ff-4e00-a2d3-99753a8483a1"), "Cadastro/Produto/Alterar", "Alterar cadastro de produto", CadastrosProduto.Id);
                }
            }

            public static Funcao CadastrosProdutoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("39838a1a-de48-4a23-9179-fd3c548908a1"), "Cadastro/Produto/Eliminar", "Eliminar cadastro de produto", CadastrosProduto.Id);
                }
            }

            /// <summary>
            /// A second-level group beside CadastrosProduto, with its own three action children; it
            /// does not nest under CadastrosProduto.
            /// </summary>
            public static Funcao CadastrosProdutoAdicional
            {
                get
                {
                    return new Funcao(Guid.Parse("e7a0beb4-0240-49a8-9cfe-39265f728326"), "Cadastro/ProdutoAdicional", "Cadastro de produto", Cadastros.Id);
                }
            }

            public static Funcao CadastrosProdutoAdicionalIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("f7d59674-9099-4d69-8a39-a3cd23900f6b"), "Cadastro/ProdutoAdicional/Incluir", "Incluir cadastro de produto adicional", CadastrosProdutoAdicional.Id);
                }
            }

            public static Funcao CadastrosProdutoAdicionalAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("6a6d7c69-da26-44c3-a598-d01f6e6e4e05"), "Cadastro/ProdutoAdicional/Alterar", "Alterar cadastro de produto adicional", CadastrosProdutoAdicional.Id);
                }
            }

            public static Funcao CadastrosProdutoAdicionalEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("5f820b18-4e7c-4873-a14d-9bb872d652f7"), "Cadastro/ProdutoAdicional/Eliminar", "Eliminar cadastro de produto adicional", CadastrosProdutoAdicional.Id);
                }
            }

            /// <summary>
            /// Its Caminho begins with Cadastro/Cliente, so a loose prefix match on the client
            /// group would catch this group too; it is a sibling of CadastrosCliente.
            /// </summary>
            public static Funcao CadastrosClienteIndicacaoMarketing
            {
                get
                {
                    return new Funcao(Guid.Parse("2513f0c4-9ed2-431b-aeed-3fe54b18f12b"), "Cadastro/ClienteIndicacaoMarketing", "Cadastro de indicação de marketing", Cadastros.Id);
                }
            }

            public static Funcao CadastrosClienteIndicacaoMarketingIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("1c42fcd5-c9cb-4e5c-971d-bcc92396c9c7"), "Cadastro/ClienteIndicacaoMarketing/Incluir", "Incluir cadastro de indicação de marketing", CadastrosClienteIndicacaoMarketing.Id);
                }
            }

            public static Funcao CadastrosClienteIndicacaoMarketingAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("b42cf846-f18b-4656-8db1-21d3a0a96b82"), "Cadastro/ClienteIndicacaoMarketing/Alterar", "Alterar cadastro de indicação de marketing", CadastrosClienteIndicacaoMarketing.Id);
                }
            }

            public static Funcao CadastrosClienteIndicacaoMarketingEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("e24b0770-2404-4795-b2e8-3e3406c6f389"), "Cadastro/ClienteIndicacaoMarketing/Eliminar", "Eliminar cadastro de indicação de marketing", CadastrosClienteIndicacaoMarketing.Id);
                }
            }

            /// <summary>
            /// Group node with the usual Incluir, Alterar and Eliminar children, each built with
            /// CadastrosMotoboy.Id as parent.
            /// </summary>
            public static Funcao CadastrosMotoboy
            {
                get
                {
                    return new Funcao(Guid.Parse("7cfe20a1-40e6-4679-8b33-c10bb11d0140"), "Cadastro/Motoboy", "Cadastro de motoby", Cadastros.Id);
                }
            }

            public static Funcao CadastrosMotoboyIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("a0af8967-fbdd-413d-b0b7-6cbfece48cae"), "Cadastro/Motoboy/Incluir", "Incluir cadastro de Motoboy", CadastrosMotoboy.Id);
                }
            }

            public static Funcao CadastrosMotoboyAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("b9560ac1-7712-4d28-b34c-572e018315d7"), "Cadastro/Motoboy/Alterar", "Alterar cadastro de Motoboy", CadastrosMotoboy.Id);
                }
            }

            public static Funcao CadastrosMotoboyEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("5c131b88-34f4-4ab7-b027-c82692792cd0"), "Cadastro/Motoboy/Eliminar", "Eliminar cadastro de Motoboy", CadastrosMotoboy.Id);
                }
            }

            /// <summary>
            /// Group node whose Caminho segment is MarketPlace; its three children follow the
            /// common layout.
            /// </summary>
            public static Funcao CadastrosMarketPlace
            {
                get
                {
                    return new Funcao(Guid.Parse("9f934266-f4cc-4fa6-bc5e-04ca6ecd941f"), "Cadastro/MarketPlace", "Cadastro de market place", Cadastros.Id);
                }
            }

            public static Funcao CadastrosMarketPlaceIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("f87d2ab8-2316-4396-878b-d461e094ee5c"), "Cadastro/MarketPlace/Incluir", "Incluir cadastro de market place", CadastrosMarketPlace.Id);
                }
            }

            public static Funcao CadastrosMarketPlaceAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("20f2d557-7777-4116-b1ae-f7ac7a10ee83"), "Cadastro/MarketPlace/Alterar", "Alterar cadastro de market place", CadastrosMarketPlace.Id);
                }
            }

            public static Funcao CadastrosMarketPlaceEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("d15e27a9-8b3a-4e17-86e5-daceb4994ef1"), "Cadastro/MarketPlace/Eliminar", "Eliminar cadastro de market place", CadastrosMarketPlace.Id);
                }
            }

            /// <summary>
            /// Group node for base cost types; children Incluir, Alterar and Eliminar sit one level
            /// below.
            /// </summary>
            public static Funcao CadastrosTipoCustoBase
            {
                get
                {
                    return new Funcao(Guid.Parse("3ecb34e5-4acc-4ac4-9bb2-3309c3f7af72"), "Cadastro/TipoCustoBase", "Cadastro de tipo de custo base", Cadastros.Id);
                }
            }

            public static Funcao CadastrosTipoCustoBaseIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("b7ec165c-3d69-4fa4-84dc-db656c1af9c7"), "Cadastro/TipoCustoBase/Incluir", "Incluir cadastro de tipo de custo base", CadastrosTipoCustoBase.Id);
                }
            }

            public static Funcao CadastrosTipoCustoBaseAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("f5cfa2a1-8293-4157-b2af-99eec3156006"), "Cadastro/TipoCustoBase/Alterar", "Alterar cadastro de tipo de custo base", CadastrosTipoCustoBase.Id);
                }
            }

            public static Funcao CadastrosTipoCustoBaseEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("9c3e73e0-4a3e-4753-8666-69fc98b42193"), "Cadastro/TipoCustoBase/Eliminar", "Eliminar cadastro de tipo de custo base", CadastrosTipoCustoBase.Id);
                }
            }

            /// <summary>
            /// Product group node; CadastrosProdutoSubgrupo is a separate sibling group, not a
            /// child of this one.
            /// </summary>
            public static Funcao CadastrosGrupoProduto
            {
                get
                {
                    return new Funcao(Guid.Parse("79263a35-0674-484a-bfd8-c548fd7fd4c1"), "Cadastro/GrupoProduto", "Grupos de produto", Cadastros.Id);
                }
            }

            public static Funcao CadastrosGrupoProdutoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("1e1eaea5-fbd1-46e5-9b0e-c99168202d8b"), "Cadastro/GrupoProduto/Incluir", "Incluir grupo de produto", CadastrosGrupoProduto.Id);
                }
            }

            public static Funcao CadastrosGrupoProdutoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("21e603cc-da27-4e7c-b8c6-996553ee4a35"), "Cadastro/GrupoProduto/Alterar", "Alterar grupo de produto", CadastrosGrupoProduto.Id);
                }
            }

            public static Funcao CadastrosGrupoProdutoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("90cb889c-c96a-4329-a910-725a525632e7"), "Cadastro/GrupoProduto/Eliminar", "Eliminar grupo de produto", CadastrosGrupoProduto.Id);
                }
            }

            /// <summary>
            /// A second-level group directly under Cadastros, even though its name refers to
            /// product groups.
            /// </summary>
            public static Funcao CadastrosProdutoSubgrupo
            {
                get
                {
                    return new Funcao(Guid.Parse("06ea98f6-899f-410d-b104-414ee636fbac"), "Cadastro/ProdutoSubgrupo", "Sub grupos de produto", Cadastros.Id);
                }
            }

            public static Funcao CadastrosProdutoSubgrupoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("1a984783-6cdb-41cd-9a01-2d01a94b427a"), "Cadastro/ProdutoSubgrupo/Incluir", "Incluir subgrupo de produto", CadastrosProdutoSubgrupo.Id);
                }
            }

            public static Funcao CadastrosProdutoSubgrupoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("29900624-00bf-441b-b79d-ca5fd25425cd"), "Cadastro/ProdutoSubgrupo/Alterar", "Alterar subgrupo de produto", CadastrosProdutoSubgrupo.Id);
                }
            }

            public static Funcao CadastrosProdutoSubgrupoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("d41da42e-0769-4713-857a-509fee3302ca"), "Cadastro/ProdutoSubgrupo/Eliminar", "Eliminar subgrupo de produto", CadastrosProdutoSubgrupo.Id);
                }
            }

            /// <summary>
            /// Brand group node under Cadastros with the standard three action children.
            /// </summary>
            public static Funcao CadastrosMarcaProduto
            {
                get
                {
                    return new Funcao(Guid.Parse("7bb85717-05e1-45e5-9d1b-2cc4ec72a81e"), "Cadastro/MarcaProduto", "Marcas de produto", Cadastros.Id);
                }
            }

            public static Funcao CadastrosMarcaProdutoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("647f4a33-1f6d-434f-8164-d580853bc8dd"), "Cadastro/MarcaProduto/Incluir", "Incluir marca de produto", CadastrosMarcaProduto.Id);
                }
            }

            public static Funcao CadastrosMarcaProdutoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("dbf8c42f-ce44-4feb-9866-846dfcd248a9"), "Cadastro/MarcaProduto/Alterar", "Alterar marca de produto", CadastrosMarcaProduto.Id);
                }
            }

            public static Funcao CadastrosMarcaProdutoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("94ad5267-8bc4-4d3f-8c19-7f316ad6f1d8"), "Cadastro/MarcaProduto/Eliminar", "Eliminar marca de produto", CadastrosMarcaProduto.Id);
                }
            }

            /// <summary>
            /// Unit-of-measure group node; its children follow the common three-action layout.
            /// </summary>
            public static Funcao CadastrosUnidadeMedida
            {
                get
                {
                    return new Funcao(Guid.Parse("24b8aa52-e03c-4d13-bd70-47f0565cfaba"), "Cadastro/UnidadeMedida", "Unidade de medida", Cadastros.Id);
                }
            }

            public static Funcao CadastrosUnidadeMedidaIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("e6b4ba8c-5113-447d-a50b-f9c348b6403e"), "Cadastro/UnidadeMedida/Incluir", "Incluir unidade de medida", CadastrosUnidadeMedida.Id);
                }
            }

            public static Funcao CadastrosUnidadeMedidaAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("81636654-5761-456c-8994-8e453a6fccfb"), "Cadastro/UnidadeMedida/Alterar", "Alterar cadastro de unidade de medida", CadastrosUnidadeMedida.Id);
                }
            }

            public static Funcao CadastrosUnidadeMedidaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("12b49ca6-7858-40ee-94b7-81c6bdf653eb"), "Cadastro/UnidadeMedida/Eliminar", "Eliminar cadastro de unidade de medida", CadastrosUnidadeMedida.Id);
                }
            }

            /// <summary>
            /// Sits under Cadastros with a Cadastro/ path, apart from the MovimentacaoEstoque node
            /// under Movimentacao.
            /// </summary>
            public static Funcao CadastrosMovimentacaoEstoqueGrupo
            {
                get
                {
                    return new Funcao(Guid.Parse("445db8ad-91a6-4481-9157-47c1e745c84b"), "Cadastro/MovimentacaoEstoqueGrupo", "Grupo de movimentação de estoque", Cadastros.Id);
                }
            }

            public static Funcao CadastrosMovimentacaoEstoqueGrupoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("116d54a0-a569-4ded-a671-141b1183888d"), "Cadastro/MovimentacaoEstoqueGrupo/Incluir", "Incluir grupo de movimentação de estoque", CadastrosMovimentacaoEstoqueGrupo.Id);
                }
            }

            public static Funcao CadastrosMovimentacaoEstoqueGrupoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("293a4afb-4a73-44e2-b3a3-9e0e469515d3"), "Cadastro/MovimentacaoEstoqueGrupo/Alterar", "Alterar grupo de movimentação de estoque", CadastrosMovimentacaoEstoqueGrupo.Id);
                }
            }

            public static Funcao CadastrosMovimentacaoEstoqueGrupoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("6003bb2b-ccc0-412a-9beb-af6dbd3551e9"), "Cadastro/MovimentacaoEstoqueGrupo/Eliminar", "Eliminar grupo de movimentação de estoque", CadastrosMovimentacaoEstoqueGrupo.Id);
                }
            }

            /// <summary>
            /// City group node; reading any of its children builds that child, this node and
            /// Cadastros.
            /// </summary>
            public static Funcao CadastrosCidade
            {
                get
                {
                    return new Funcao(Guid.Parse("45b3ce49-bc2e-425e-bd71-8cab71b5d114"), "Cadastro/Cidade", "Cadastro de cidades", Cadastros.Id);
                }
            }

            public static Funcao CadastrosCidadeIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("29144d44-a541-434e-8895-132fdbacdd9f"), "Cadastro/Cidade/Incluir", "Incluir cadastro de cidade", CadastrosCidade.Id);
                }
            }

            public static Funcao CadastrosCidadeAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("1345329a-6e1d-4195-9d95-f2f215507297"), "Cadastro/Cidade/Alterar", "Alterar cadastro de cidade", CadastrosCidade.Id);
                }
            }

            public static Funcao CadastrosCidadeEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("c4fd43ba-695e-415e-9ade-61af3a9fe5e2"), "Cadastro/Cidade/Eliminar", "Eliminar cadastro de cidade", CadastrosCidade.Id);
                }
            }

            /// <summary>
            /// Employee group node with the usual Incluir, Alterar and Eliminar children.
            /// </summary>
            public static Funcao CadastrosFuncionario
            {
                get
                {
                    return new Funcao(Guid.Parse("5d6be751-8795-4cf6-8310-725611c67b47"), "Cadastro/Funcionario", "Cadastro de funcionário", Cadastros.Id);
                }
            }

            public static Funcao CadastrosFuncionarioIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("40613225-f452-41b8-b5a1-6e2f0b54279c"), "Cadastro/Funcionario/Incluir", "Incluir cadastro de funcionário", CadastrosFuncionario.Id);
                }
            }

            public static Funcao CadastrosFuncionarioAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("8aa94b61-1ffc-4ec5-a6ff-4c2b87e42bb7"), "Cadastro/Funcionario/Alterar", "Alterar cadastro de funcionário", CadastrosFuncionario.Id);
                }
            }

            public static Funcao CadastrosFuncionarioEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("2bc94f50-bbcb-4556-9f7f-de084a866959"), "Cadastro/Funcionario/Eliminar", "Eliminar cadastro de funcionário", CadastrosFuncionario.Id);
                }
            }

            /// <summary>
            /// The member name says GrupoFinanceiro while the Caminho segment is ContaGrupo; its
            /// children use Cadastro/ContaGrupo/ paths.
            /// </summary>
            public static Funcao CadastrosGrupoFinanceiro
            {
                get
                {
                    return new Funcao(Guid.Parse("f31aba56-71ef-4f0c-87a2-fbc62ff04c7a"), "Cadastro/ContaGrupo", "Grupo financeiro", Cadastros.Id);
                }
            }

            public static Funcao CadastrosGrupoFinanceiroIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("13742991-df79-461d-abb9-d23f692fe319"), "Cadastro/ContaGrupo/Incluir", "Incluir grupo financeiro", CadastrosGrupoFinanceiro.Id);
                }
            }

            public static Funcao CadastrosGrupoFinanceiroAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("4734a5e2-3550-4ee8-9be3-a6a950e3f53e"), "Cadastro/ContaGrupo/Alterar", "Alterar grupo financeiro", CadastrosGrupoFinanceiro.Id);
                }
            }

            public static Funcao CadastrosGrupoFinanceiroEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("bfd2f383-e881-4d11-af92-eb81e5df2c9e"), "Cadastro/ContaGrupo/Eliminar", "Eliminar grupo financeiro", CadastrosGrupoFinanceiro.Id);
                }
            }

            /// <summary>
            /// Member name ContaBancaria, Caminho segment ContaBanco; path lookups need the
            /// ContaBanco form.
            /// </summary>
            public static Funcao CadastrosContaBancaria
            {
                get
                {
                    return new Funcao(Guid.Parse("f86b0b58-1a3f-423b-8241-ab4eb51a7a3e"), "Cadastro/ContaBanco", "Contas bancárias", Cadastros.Id);
                }
            }

            public static Funcao CadastrosContaBancariaIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("cac6e65e-6e50-4b87-a739-a09e5970830c"), "Cadastro/ContaBanco/Incluir", "Incluir conta bancária", CadastrosContaBancaria.Id);
                }
            }

            public static Funcao CadastrosContaBancariaAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("f61cc22f-8ed4-4a66-a141-03a0ffed5df0"), "Cadastro/ContaBanco/Alterar", "Alterar conta bancária", CadastrosContaBancaria.Id);
                }
            }

            public static Funcao CadastrosContaBancariaEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("34c650eb-ccb4-432c-8237-8f66e3f925fe"), "Cadastro/ContaBanco/Eliminar", "Eliminar conta bancária", CadastrosContaBancaria.Id);
                }
            }

            /// <summary>
            /// Group node whose three children use NaturezaOperacao as their path segment.
            /// </summary>
            public static Funcao CadastrosNaturezaOperacao
            {
                get
                {
                    return new Funcao(Guid.Parse("d041c4b2-d8c2-4660-a7ee-a513868f2f98"), "Cadastro/NaturezaOperacao", "Natureza de operação (Usada na emissão de NFe)", Cadastros.Id);
                }
            }

            public static Funcao CadastrosNaturezaOperacaoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("96737ae7-c897-4b34-b3cf-8b8e849a5017"), "Cadastro/NaturezaOperacao/Incluir", "Incluir natureza de operação", CadastrosNaturezaOperacao.Id);
                }
            }

            public static Funcao CadastrosNaturezaOperacaoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("6e60d27a-e546-46ab-87af-068e5783b6ab"), "Cadastro/NaturezaOperacao/Alterar", "Alterar natureza de operação", CadastrosNaturezaOperacao.Id);
                }
            }

            public static Funcao CadastrosNaturezaOperacaoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("66bbfa69-b922-46b4-86d2-2216d0e2c713"), "Cadastro/NaturezaOperacao/Eliminar", "Eliminar natureza de operação", CadastrosNaturezaOperacao.Id);
                }
            }

            /// <summary>
            /// Group node for NCM entries, with the common three children under it.
            /// </summary>
            public static Funcao CadastrosNcm
            {
                get
                {
                    return new Funcao(Guid.Parse("e085d5bb-0cfc-42e8-8ac2-3a023d24abf3"), "Cadastro/Ncm", "Cadastro de NCM (Informação base para cadastro de produto)", Cadastros.Id);
                }
            }

            public static Funcao CadastrosNcmIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("c44ceb31-47ad-4447-992d-87b9322cfcf1"), "Cadastro/Ncm/Incluir", "Incluir cadastro de NCM", CadastrosNcm.Id);
                }
            }

            public static Funcao CadastrosNcmAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("b05e33b0-31e5-4606-9361-c96bda6ed906"), "Cadastro/Ncm/Alterar", "Alterar cadastro de NCM", CadastrosNcm.Id);
                }
            }

            public static Funcao CadastrosNcmEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("63642646-859a-4af8-8573-b115c76e11c0"), "Cadastro/Ncm/Eliminar", "Eliminar cadastro de NCM", CadastrosNcm.Id);
                }
            }

            /// <summary>
            /// Group node with Inserir, Alterar and Eliminar members beneath it.
            /// </summary>
            public static Funcao CadastrosContaContabil
            {
                get
                {
                    return new Funcao(Guid.Parse("a23b06f7-b8c0-4e20-ba40-9ca9ef706aa0"), "Cadastro/ContaContabil", "Conta contábil (Utilizado na geração de Sped)", Cadastros.Id);
                }
            }

            /// <summary>
            /// The member name uses Inserir while the Caminho segment is Incluir, matching the path
            /// form of the other groups' insert entries.
            /// </summary>
            public static Funcao CadastrosContaContabilInserir
            {
                get
                {
                    return new Funcao(Guid.Parse("c4d4b936-c1f7-4306-80fc-7e611fe165c7"), "Cadastro/ContaContabil/Incluir", "Incluir conta contábil", CadastrosContaContabil.Id);
                }
            }

            public static Funcao CadastrosContaContabilAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("5ba7de14-105d-4f4f-845c-265110db251f"), "Cadastro/ContaContabil/Alterar", "Alterar conta contábil", CadastrosContaContabil.Id);
                }
            }

            public static Funcao CadastrosContaContabilEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("a7df41d1-0dbf-406a-a596-ea84656ec46d"), "Cadastro/ContaContabil/Eliminar", "Eliminar conta contábil", CadastrosContaContabil.Id);
                }
            }

            /// <summary>
            /// Acquirer group node; its children follow the common layout under
            /// Cadastro/Adquirente.
            /// </summary>
            public static Funcao CadastrosAdquirente
            {
                get
                {
                    return new Funcao(Guid.Parse("21b7b765-8b08-4b96-b2ee-6fb4d542726f"), "Cadastro/Adquirente", "Adquirentes", Cadastros.Id);
                }
            }

            public static Funcao CadastrosAdquirenteIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("e1c52c5d-6aa4-40f7-9aad-18867306bba5"), "Cadastro/Adquirente/Incluir", "Incluir adquirente", CadastrosAdquirente.Id);
                }
            }

            public static Funcao CadastrosAdquirenteAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("ace9f775-10b8-45da-9c11-5ca6629dc84e"), "Cadastro/Adquirente/Alterar", "Alterar adquirente", CadastrosAdquirente.Id);
                }
            }

            public static Funcao CadastrosAdquirenteEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("8eee057a-442c-4610-a6f4-952c4fb734d6"), "Cadastro/Adquirente/Eliminar", "Eliminar adquirente", CadastrosAdquirente.Id);
                }
            }

            /// <summary>
            /// User group node with Incluir, Alterar and Eliminar children under Cadastro/Usuario.
            /// </summary>
            public static Funcao CadastrosUsuario
            {
                get
                {
                    return new Funcao(Guid.Parse("311419b8-2af4-40b7-b144-0d88f4a9388b"), "Cadastro/Usuario", "Usuários", Cadastros.Id);
                }
            }

            public static Funcao CadastrosUsuarioIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("e45d3375-9354-426f-ba1a-cad3b61f2ac7"), "Cadastro/Usuario/Incluir", "Incluir cadastro de usuário", CadastrosUsuario.Id);
                }
            }

            public static Funcao CadastrosUsuarioAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("79f7396f-1819-4505-93ee-73bb2b558593"), "Cadastro/Usuario/Alterar", "Alterar cadastro de usuário", CadastrosUsuario.Id);
                }
            }

            public static Funcao CadastrosUsuarioEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("029ed726-8b07-4b23-8882-ba15b0de066a"), "Cadastro/Usuario/Eliminar", "Eliminar cadastro de usuário", CadastrosUsuario.Id);
                }
            }

            /// <summary>
            /// Group node for OS statuses, with the usual three action children.
            /// </summary>
            public static Funcao CadastrosStatusOS
            {
                get
                {
                    return new Funcao(Guid.Parse("6bd3415e-8720-4edd-9d4f-52b4e8d250fb"), "Cadastro/StatusOS", "Status OS", Cadastros.Id);
                }
            }

            public static Funcao CadastrosStatusOSIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("4996e182-1ca9-4842-a659-cea3591ab7b6"), "Cadastro/StatusOS/Incluir", "Incluir cadastro de Status OS", CadastrosStatusOS.Id);
                }
            }

            public static Funcao CadastrosStatusOSAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("faefb4ca-16c6-498f-a204-d5ec1070adad"), "Cadastro/StatusOS/Alterar", "Alterar cadastro de Status OS", CadastrosStatusOS.Id);
                }
            }

            public static Funcao CadastrosStatusOSEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("4c0db98a-3d91-466e-b7ec-36ff4c16b838"), "Cadastro/StatusOS/Eliminar", "Eliminar cadastro de Status OS", CadastrosStatusOS.Id);
                }
            }

            /// <summary>
            /// Price-table group node under Cadastros; RelatorioTabelaPreco is a separate entry
            /// under Relatorios with its own Id.
            /// </summary>
            public static Funcao CadastrosTabelaPreco
            {
                get
                {
                    return new Funcao(Guid.Parse("3eebec08-7e31-4d9e-89f7-849343884552"), "Cadastro/TabelaPreco", "Status OS", Cadastros.Id);
                }
            }

            public static Funcao CadastrosTabelaPrecoIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("c3174791-02a8-47f3-a63d-aa16939f91bc"), "Cadastro/TabelaPreco/Incluir", "Incluir cadastro de Tabela de Preço", CadastrosTabelaPreco.Id);
                }
            }

            public static Funcao CadastrosTabelaPrecoAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("8c9312d0-0e87-45b7-8b87-623d6706bd2b"), "Cadastro/TabelaPreco/Alterar", "Alterar cadastro de Tabela de Preço", CadastrosTabelaPreco.Id);
                }
            }

            public static Funcao CadastrosTabelaPrecoEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("24af0d94-d925-4dfe-9bfc-4e2bd98fea73"), "Cadastro/TabelaPreco/Eliminar", "Eliminar cadastro de Tabela de Preço", CadastrosTabelaPreco.Id);
                }
            }

            /// <summary>
            /// First of the report leaves; each is a direct child of Relatorios, so one read builds
            /// two objects.
            /// </summary>
            public static Funcao RelatoriosDashboardVendas
            {
                get
                {
                    return new Funcao(Guid.Parse("5c165664-f57c-495c-91cf-434d1d7a0f1e"), "Relatorio/DashboardVendas", "Dashboard de vendas", Relatorios.Id);
                }
            }

            public static Funcao RelatoriosLucratividade
            {
                get
                {
                    return new Funcao(Guid.Parse("36199280-c938-498e-93ed-a41b16a8a733"), "Relatorio/Lucratividade", "Lucratividade", Relatorios.Id);
                }
            }

            /// <summary>
            /// A leaf under Relatorios; its Caminho segment is Lmc.
            /// </summary>
            public static Funcao RelatoriosLmc
            {
                get
                {
                    return new Funcao(Guid.Parse("9e0d06b9-fa9a-4a30-a93e-78ae80ee4e55"), "Relatorio/Lmc", "LMC (Livro de movimentação de combustíveis)", Relatorios.Id);
                }
            }

            public static Funcao RelatoriosProdutosVendidos
            {
                get
                {
                    return new Funcao(Guid.Parse("41dd1440-6afc-4a3a-aec3-6e5591b5babc"), "Relatorio/ProdutosVendidos", "Produtos vendidos", Relatorios.Id);
                }
            }

            public static Funcao RelatoriosEtiquetaProduto
            {
                get
                {
                    return new Funcao(Guid.Parse("cae29d99-a2ef-452d-819b-1ae3b57c6608"), "Relatorio/EtiquetaProduto", "Etiqueta de produtos", Relatorios.Id);
                }
            }

            /// <summary>
            /// Member names in the report branch start with either Relatorios or Relatorio, while
            /// every Caminho starts with Relatorio/.
            /// </summary>
            public static Funcao RelatorioVendas
            {
                get
                {
                    return new Funcao(Guid.Parse("356cd9d9-50e7-4bb5-a64e-ed621b35b6f5"), "Relatorio/Vendas", "Relatório de vendas", Relatorios.Id);
                }
            }

            /// <summary>
            /// The Caminho segment is AnaliseFidelidadeCliente, longer than the member name
            /// suggests.
            /// </summary>
            public static Funcao RelatorioAnaliseCliente
            {
                get
                {
                    return new Funcao(Guid.Parse("656cd9d0-50e7-4bb5-a64e-ed621b35b6f5"), "Relatorio/AnaliseFidelidadeCliente", "Analise de cliente", Relatorios.Id);
                }
            }

            public static Funcao RelatorioPosicaoEstoque
            {
                get
                {
                    return new Funcao(Guid.Parse("869d987f-e58c-4a3a-8bc5-13ae064ff7f3"), "Relatorio/PosicaoEstoque", "Posição de estoque", Relatorios.Id);
                }
            }

            public static Funcao RelatorioTabelaPreco
            {
                get
                {
                    return new Funcao(Guid.Parse("9240806d-e516-4b3a-a7b7-59f0791c484d"), "Relatorio/TabelaPreco", "Tabela de preços", Relatorios.Id);
                }
            }

            public static Funcao RelatorioAnaliseVendaComEntrega
            {
                get
                {
                    return new Funcao(Guid.Parse("685d3407-51c7-476a-bec8-b91cfe2a7745"), "Relatorio/AnaliseVendaEntrega", "Analise de vendas com entrega", Relatorios.Id);
                }
            }

            public static Funcao RelatorioResumoVendas
            {
                get
                {
                    return new Funcao(Guid.Parse("dead39cd-5229-4216-93e7-d75b8427ee20"), "Relatorio/ResumoVenda", "Resumo de vendas", Relatorios.Id);
                }
            }

            public static Funcao RelatorioValoresPorGrupo
            {
                get
                {
                    return new Funcao(Guid.Parse("ebff5f93-30f3-47a8-9f95-8db11ba82354"), "Relatorio/ValoresPorGrupo", "Valores por grupo", Relatorios.Id);
                }
            }

            /// <summary>
            /// Last report leaf; like the others it has no children and its parent is Relatorios.
            /// </summary>
            public static Funcao RelatorioProdutosMaisMenosVendidos
            {
                get
                {
                    return new Funcao(Guid.Parse("7e82266d-7413-47e5-aece-cb05e7d09499"), "Relatorio/ProdutosMaisMenosVendidos", "Produtos mais e menos vendidos", Relatorios.Id);
                }
            }

            /// <summary>
            /// Group node under Manutencao with Incluir, Alterar and Eliminar children, each three
            /// levels deep.
            /// </summary>
            public static Funcao ManutencaoEstacoes
            {
                get
                {
                    return new Funcao(Guid.Parse("bda1e8eb-00f1-41ac-8881-a39dbb024e2f"), "Manutencao/Estacoes", "Cadastro de estações de trabalho", Manutencao.Id);
                }
            }

            public static Funcao ManutencaoEstacoesIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("dc19b03d-a19f-4591-ae88-ee9f32aa8be4"), "Manutencao/Estacoes/Incluir", "Incluir cadastro de estações de trabalho", ManutencaoEstacoes.Id);
                }
            }

            public static Funcao ManutencaoEstacoesAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("e884593a-dffb-4faa-855c-f99bf617498e"), "Manutencao/Estacoes/Alterar", "Alterar cadastro de estações de trabalho", ManutencaoEstacoes.Id);
                }
            }

            public static Funcao ManutencaoEstacoesEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("8f7b965f-b836-4da0-adf5-124b7801a34a"), "Manutencao/Estacoes/Eliminar", "Eliminar cadastro de estações de trabalho", ManutencaoEstacoes.Id);
                }
            }

            /// <summary>
            /// A leaf directly under Manutencao; no Incluir, Alterar or Eliminar entries hang from
            /// it.
            /// </summary>
            public static Funcao ManutencaoDefinicaoAcesso
            {
                get
                {
                    return new Funcao(Guid.Parse("04397b22-2100-47b7-9e17-70bd1dce907a"), "Manutencao/DefinicaoAcesso", "Cadastro de estações de trabalho", Manutencao.Id);
                }
            }

            /// <summary>
            /// A prefix test on Manutencao/Configuracao without a trailing slash also matches
            /// Manutencao/ConfiguracaoBombas, which is a sibling, not a child.
            /// </summary>
            public static Funcao ManutencaoConfiguracao
            {
                get
                {
                    return new Funcao(Guid.Parse("98692012-3ed2-4047-9269-77207a30688a"), "Manutencao/Configuracao", "Configuração", Manutencao.Id);
                }
            }

            /// <summary>
            /// A direct child of Manutencao beside ManutencaoConfiguracao; no entry takes it as
            /// parent.
            /// </summary>
            public static Funcao ManutencaoConfiguracaoBombas
            {
                get
                {
                    return new Funcao(Guid.Parse("e4e30979-dc02-4ec1-b76b-54b6c7e8ccd2"), "Manutencao/ConfiguracaoBombas", "Configuração de bombas", Manutencao.Id);
                }
            }

            /// <summary>
            /// A leaf under Manutencao with Caminho segment GestorTributario.
            /// </summary>
            public static Funcao ManutencaoGestorTributario
            {
                get
                {
                    return new Funcao(Guid.Parse("1e53a674-e487-4742-967d-e6330ee79a8f"), "Manutencao/GestorTributario", "Gestor tributário", Manutencao.Id);
                }
            }

            /// <summary>
            /// Group node under Manutencao with the usual three action children.
            /// </summary>
            public static Funcao ManutencaoContador
            {
                get
                {
                    return new Funcao(Guid.Parse("7ab78465-1ab7-4b48-940b-443973fc1ead"), "Manutencao/Contador", "Contador", Manutencao.Id);
                }
            }

            public static Funcao ManutencaoContadorIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("f2ee7553-b957-4135-aef3-74de9fd889f7"), "Manutencao/Contador/Incluir", "Incluir cadastro de contador", ManutencaoContador.Id);
                }
            }

            public static Funcao ManutencaoContadorAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("5293c1cb-38eb-4f08-9fdc-fd1a2d140423"), "Manutencao/Contador/Alterar", "Alterar cadastro de contador", ManutencaoContador.Id);
                }
            }

            public static Funcao ManutencaoContadorEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("f1703075-071d-4ac8-9504-78f53b1593cb"), "Manutencao/Contador/Eliminar", "Eliminar cadastro de Contador", ManutencaoContador.Id);
                }
            }

            public static Funcao ManutencaoDraleNix
            {
                get
                {
                    // The path segment is "Dralenix" in lower case, while the member name is
                    // ManutencaoDraleNix. Path comparisons that depend on case would see this
                    // difference.
                    return new Funcao(Guid.Parse("e5c91968-21d3-435b-a09d-c731e93260ef"), "Manutencao/Dralenix", "Configuração DraleNix", Manutencao.Id);
                }
            }

            /// <summary>
            /// A leaf under Manutencao; one read builds itself and the Manutencao root.
            /// </summary>
            public static Funcao ManutencaoBalanca
            {
                get
                {
                    return new Funcao(Guid.Parse("f6c91968-21d3-435b-a09d-c731e93260ef"), "Manutencao/Balanca", "Configuração de balança", Manutencao.Id);
                }
            }

            public static Funcao ManutencaoImpressoaComanda
            {
                get
                {
                    return new Funcao(Guid.Parse("1bca9087-5c7d-4bc4-a1f1-b3d21d66a766"), "Manutencao/ImpressoraComanda", "Impressora de comandas", Manutencao.Id);
                }
            }

            /// <summary>
            /// Although about report layouts, this group sits under Manutencao, not Relatorios, and
            /// has three action children.
            /// </summary>
            public static Funcao ManutencaoLayoutRelatorio
            {
                get
                {
                    return new Funcao(Guid.Parse("702ca750-608d-4209-bb5f-e6d4eb0a104e"), "Manutencao/LayoutRelatorio", "Layout de Etiqueta / Relatório", Manutencao.Id);
                }
            }

            public static Funcao ManutencaoLayoutRelatorioIncluir
            {
                get
                {
                    return new Funcao(Guid.Parse("c00e5e61-e04e-4cb5-9d09-fc41339bcddd"), "Manutencao/LayoutRelatorio/Incluir", "Incluir novo layout de relatório", ManutencaoLayoutRelatorio.Id);
                }
            }

            public static Funcao ManutencaoLayoutRelatorioAlterar
            {
                get
                {
                    return new Funcao(Guid.Parse("eabfdd43-9838-4020-9048-53c9f411e84f"), "Manutencao/LayoutRelatorio/Alterar", "Alterar layout de relatório", ManutencaoLayoutRelatorio.Id);
                }
            }

            /// <summary>
            /// Chain is Manutencao, ManutencaoLayoutRelatorio, this: three objects per read, the
            /// last entry of the Factory.
            /// </summary>
            public static Funcao ManutencaoLayoutRelatorioEliminar
            {
                get
                {
                    return new Funcao(Guid.Parse("cce5670c-c148-442b-8e99-e38eb6a911c4"), "Manutencao/LayoutRelatorio/Eliminar", "Eliminar layout de relatório", ManutencaoLayoutRelatorio.Id);
                }
            }
        }

    }
}
