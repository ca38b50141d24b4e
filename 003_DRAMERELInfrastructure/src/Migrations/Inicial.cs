/*
 * Builds the database schema for the whole first data model on PostgreSQL, and removes it again.
 * Up records 33 CreateTable operations on migrationBuilder in an order where every table named as
 * a principal in a foreign key is created before any table that points to it. Up then adds a
 * non-unique index on every foreign-key column that is not also a primary key, plus one on
 * Lancamento.DataLancamento, and only after that hands the builder to
 * MigrationPopularDados.Executar. Down drops the same 33 tables, each one only after all tables
 * that reference it are gone. Both methods only record operations on the builder; EF Core runs
 * them when the migration is applied or reverted.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class Inicial : Migration
    {
        /// <summary>
        /// Creates the initial schema: every table of the first model, with its keys, foreign keys
        /// and indexes, then seeds the base data (cities, the system user, account groups and card
        /// brands).
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is a byte mapped to smallint, because PostgreSQL has no one-byte integer type;
            // values written through this model therefore fit 0–255. No default or identity is
            // declared, so every insert must supply Id itself. AdquirenteBandeira.CartaoBandeiraId
            // and FinanceiroValorCartao.CartaoBandeiraId use the same byte/smallint type so their
            // keys match.
            migrationBuilder.CreateTable(
                name: "CartaoBandeira",
                columns: table => new
                {
                    Id = table.Column<byte>(type: "smallint", nullable: false),
                    CodigoBandeiraNota = table.Column<int>(type: "integer", nullable: false),
                    CodigoConciliador = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: true),
                    NomeBandeira = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    // The key is the only constraint on this table, so two rows may share
                    // NomeBandeira or CodigoBandeiraNota; only equal Id values are rejected.
                    table.PrimaryKey("PK_CartaoBandeira", x => x.Id);
                });

            // CodigoIbge and UF are fixed-length character columns, so PostgreSQL pads shorter
            // values with spaces up to 7 and 2 characters, and rejects longer ones. The Guid Id
            // has no database default, so each insert supplies it. Cidade has no foreign keys and
            // is created early because Pessoa references it.
            migrationBuilder.CreateTable(
                name: "Cidade",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CodigoIbge = table.Column<string>(type: "character(7)", fixedLength: true, maxLength: 7, nullable: false),
                    NomeCidade = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    UF = table.Column<string>(type: "character(2)", fixedLength: true, maxLength: 2, nullable: false)
                },
                constraints: table =>
                {
                    // Pessoa.CidadeId points here with cascade delete, so deleting a Cidade row
                    // also deletes every Pessoa in it. That delete then continues into the tables
                    // that cascade from Pessoa.
                    table.PrimaryKey("PK_Cidade", x => x.Id);
                });

            // TipoMedicao is stored as a plain integer with no check constraint, so the database
            // accepts any int value. CombustivelBombaBico.BombaId references this table.
            migrationBuilder.CreateTable(
                name: "CombustivelBomba",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Modelo = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    NomeFabricante = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    NumeroSerie = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    TipoMedicao = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CombustivelBomba", x => x.Id);
                });

            // ContaGrupo forms a tree through ContaGrupoPaiId, which points back into the same
            // table. The column is nullable, so root groups store null there. Ativo has a database
            // default of true, so an insert that omits the column gets true. TipoOperacao is
            // limited to one character.
            migrationBuilder.CreateTable(
                name: "ContaGrupo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ContaGrupoPaiId = table.Column<Guid>(type: "uuid", nullable: true),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false, defaultValue: true),
                    ContaContabil = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    Nivel = table.Column<int>(type: "integer", nullable: false),
                    NomeGrupo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Ordem = table.Column<int>(type: "integer", nullable: false),
                    TipoContabil = table.Column<int>(type: "integer", nullable: false),
                    TipoGrupo = table.Column<int>(type: "integer", nullable: false),
                    TipoOperacao = table.Column<string>(type: "character varying(1)", maxLength: 1, nullable: false),
                    VisualizaMovimento = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ContaGrupo", x => x.Id);
                    // This self-reference declares no onDelete, so EF Core emits NO ACTION.
                    // Deleting a group that still has child groups therefore fails, and the
                    // children must be moved or deleted first. The principal table is the one
                    // being created, so the constraint can be declared inside the same
                    // CreateTable.
                    table.ForeignKey(
                        name: "FK_ContaGrupo_ContaGrupo_ContaGrupoPaiId",
                        column: x => x.ContaGrupoPaiId,
                        principalTable: "ContaGrupo",
                        principalColumn: "Id");
                });

            // PermiteLancarTotal has no default, so each insert must give it a value.
            // Produto.ProdutoGrupoId references this table with cascade delete.
            migrationBuilder.CreateTable(
                name: "ProdutoGrupo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeGrupo = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    PermiteLancarTotal = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoGrupo", x => x.Id);
                });

            // A one-column lookup table. Produto.ProdutoMarcaId cascades from it, so deleting a
            // brand deletes its products, and through them the rows that cascade from Produto.
            migrationBuilder.CreateTable(
                name: "ProdutoMarca",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    NomeMarca = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutoMarca", x => x.Id);
                });

            // The key is a string of up to 4 characters rather than a Guid, so callers choose it.
            // Produto.UnidadeId is declared with the same type and length so the foreign key
            // compares like with like.
            migrationBuilder.CreateTable(
                name: "Unidade",
                columns: table => new
                {
                    Id = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    Descricao = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Unidade", x => x.Id);
                });

            // Pessoa holds the shared person data that Cliente, Empresa, Fornecedor, Funcionario
            // and Financeiro all reference through a PessoaId column. Only Id, CidadeId, Apelido
            // and Nome are non-nullable. Every address and contact column can stay null.
            // DataNascimento is a timestamp without time zone, so no offset is stored with the
            // value. The varchar limits are enforced by PostgreSQL: a 16-character Celular fails
            // against its limit of 15.
            migrationBuilder.CreateTable(
                name: "Pessoa",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CidadeId = table.Column<Guid>(type: "uuid", nullable: false),
                    Apelido = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    Bairro = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    Celular = table.Column<string>(type: "character varying(15)", maxLength: 15, nullable: true),
                    Cep = table.Column<string>(type: "character varying(9)", maxLength: 9, nullable: true),
                    Complemento = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    DataNascimento = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Email = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    Fax = table.Column<string>(type: "character varying(15)", maxLength: 15, nullable: true),
                    IE = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    Logradouro = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    Nome = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    Numero = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    Rg = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    Telefone = table.Column<string>(type: "character varying(15)", maxLength: 15, nullable: true),
                    Documento = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true)
                },
                constraints: table =>
                {
                    // The Guid primary key also gives the index that the five tables referencing
                    // Pessoa use when a Pessoa row is deleted or looked up.
                    table.PrimaryKey("PK_Pessoa", x => x.Id);
                    // Cascade from Cidade: removing a city removes its people, and with them their
                    // Cliente, Empresa, Fornecedor, Funcionario and Financeiro rows, all of which
                    // cascade from Pessoa.
                    table.ForeignKey(
                        name: "FK_Pessoa_Cidade_CidadeId",
                        column: x => x.CidadeId,
                        principalTable: "Cidade",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Cliente adds credit data to a Pessoa. DiaFechamento is a byte in smallint.
            // LimiteCredito is unconstrained numeric, so PostgreSQL keeps the scale that is
            // written (150.25 stays 150.25) without rounding. Nothing stops two Cliente rows from
            // sharing one PessoaId, because its index is not unique.
            migrationBuilder.CreateTable(
                name: "Cliente",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Bloqueado = table.Column<bool>(type: "boolean", nullable: false),
                    DiaFechamento = table.Column<byte>(type: "smallint", nullable: false),
                    FormaFechamento = table.Column<int>(type: "integer", nullable: false),
                    LimiteCredito = table.Column<decimal>(type: "numeric", nullable: false),
                    Observacao = table.Column<string>(type: "character varying(1000)", maxLength: 1000, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Cliente", x => x.Id);
                    // Deleting the Pessoa deletes this Cliente, and from there every Venda of the
                    // client, because Venda.ClienteId also cascades.
                    table.ForeignKey(
                        name: "FK_Cliente_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Empresa uses a byte key, like CartaoBandeira, and has no database default, so
            // callers assign Id. Every other table that points at Empresa declares its EmpresaId
            // as byte/smallint to match. Licenca is required, up to 5000 characters. The numbering
            // columns (NFCeNumero, NFeNumero, series) are plain non-null ints with no defaults or
            // sequences here. AliquotaPis and AliquotaCofins are unconstrained numeric.
            migrationBuilder.CreateTable(
                name: "Empresa",
                columns: table => new
                {
                    Id = table.Column<byte>(type: "smallint", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    AliquotaCofins = table.Column<decimal>(type: "numeric", nullable: false),
                    AliquotaPis = table.Column<decimal>(type: "numeric", nullable: false),
                    Identificacao = table.Column<string>(type: "text", nullable: true),
                    Licenca = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: false),
                    NFCeCsc = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    NFCeCscNumeroOrdem = table.Column<int>(type: "integer", nullable: false),
                    NFCeNumero = table.Column<int>(type: "integer", nullable: false),
                    NFCeSerie = table.Column<int>(type: "integer", nullable: false),
                    NFeNumero = table.Column<int>(type: "integer", nullable: false),
                    NFeSerie = table.Column<int>(type: "integer", nullable: false),
                    RegimeTributario = table.Column<int>(type: "integer", nullable: false),
                    SATCodigoAssociacao = table.Column<string>(type: "character varying(5000)", maxLength: 5000, nullable: true),
                    ServidorEmail_Email = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    ServidorEmail_Porta = table.Column<int>(type: "integer", nullable: true),
                    ServidorEmail_RequerConexaoSeguraSslTls = table.Column<bool>(type: "boolean", nullable: true),
                    ServidorEmail_Senha = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    ServidorEmail_ServidorSmtp = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    ServidorEmail_Usuario = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true)
                },
                constraints: table =>
                {
                    // Estacao, Adquirente, CombustivelTanque, ProdutosEstoques, Lancamento,
                    // Financeiro and CombustivelAbastecimento all cascade from this key, so
                    // deleting a company row removes all of its data in those tables.
                    table.PrimaryKey("PK_Empresa", x => x.Id);
                    // Because Empresa cascades from Pessoa, deleting the Pessoa behind a company
                    // takes the company and everything that cascades from Empresa with it.
                    table.ForeignKey(
                        name: "FK_Empresa_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Observacao here is character(1000), not varchar, so any stored text is padded with
            // spaces to 1000 characters. A 12-character note is read back with 988 trailing spaces
            // unless the reader trims it. Cliente's Observacao is varchar(1000) and keeps its
            // length.
            migrationBuilder.CreateTable(
                name: "Fornecedor",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Observacao = table.Column<string>(type: "character(1000)", fixedLength: true, maxLength: 1000, nullable: true)
                },
                constraints: table =>
                {
                    // Adquirente.FornecedorId and Produto.FornecedorId both cascade from this key.
                    table.PrimaryKey("PK_Fornecedor", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Fornecedor_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Salario is required numeric; DataAdmissao and NumeroPis may be null. Observacao is
            // the same padded character(1000) as in Fornecedor. Usuario, Venda, VendaItem and
            // CombustivelAbastecimento all reference Funcionario, each with different delete
            // rules.
            migrationBuilder.CreateTable(
                name: "Funcionario",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataAdmissao = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    NumeroPis = table.Column<string>(type: "character varying(12)", maxLength: 12, nullable: true),
                    Observacao = table.Column<string>(type: "character(1000)", fixedLength: true, maxLength: 1000, nullable: true),
                    Salario = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    // Usuario and Venda cascade from this key.
                    // CombustivelAbastecimento.FuncionarioId and VendaItem.FuncionarioId use NO
                    // ACTION, so a Funcionario still referenced by those rows cannot be deleted.
                    table.PrimaryKey("PK_Funcionario", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Funcionario_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each Estacao belongs to one Empresa through a byte EmpresaId. TipoDocumentoFiscal is
            // an int with no check constraint. Estacao is a leaf: no other table references it,
            // which is why Down can drop it early.
            migrationBuilder.CreateTable(
                name: "Estacao",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    EnderecoConcentrador = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    ImpressoaFiscal = table.Column<string>(type: "character varying(300)", maxLength: 300, nullable: true),
                    NomeEstacao = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    TipoDocumentoFiscal = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Estacao", x => x.Id);
                    // Cascade: removing the Empresa removes its Estacao rows.
                    table.ForeignKey(
                        name: "FK_Estacao_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Adquirente hangs under both an Empresa and a Fornecedor, and both keys are required.
            // Identificacao and NomeRede are optional. AdquirenteBandeira and AdquirenteMeio
            // cascade from this table, so its rows own those child rows.
            migrationBuilder.CreateTable(
                name: "Adquirente",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    FornecedorId = table.Column<Guid>(type: "uuid", nullable: false),
                    Identificacao = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    NomeRede = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true)
                },
                constraints: table =>
                {
                    // Two foreign keys follow, and each cascades, so the row disappears when
                    // either its Empresa or its Fornecedor is deleted.
                    table.PrimaryKey("PK_Adquirente", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Adquirente_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Adquirente_Fornecedor_FornecedorId",
                        column: x => x.FornecedorId,
                        principalTable: "Fornecedor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Produto needs four principals created earlier in Up: Fornecedor, ProdutoGrupo,
            // ProdutoMarca and Unidade. Ncm (8), PisCofinsCstCompra and PisCofinsCstVenda (2) are
            // required; Cest, CodigoBarra and PisCofinsNaturezaReceita may be null. The table
            // holds no price or stock; those are stored per Empresa in ProdutosEstoques.
            migrationBuilder.CreateTable(
                name: "Produto",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FornecedorId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoGrupoId = table.Column<Guid>(type: "uuid", nullable: false),
                    ProdutoMarcaId = table.Column<Guid>(type: "uuid", nullable: false),
                    UnidadeId = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: false),
                    Cest = table.Column<string>(type: "character varying(7)", maxLength: 7, nullable: true),
                    CodigoBarra = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true),
                    Ncm = table.Column<string>(type: "character varying(8)", maxLength: 8, nullable: false),
                    NomeProduto = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    Origem = table.Column<int>(type: "integer", nullable: false),
                    PisCofinsCstCompra = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    PisCofinsCstVenda = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    PisCofinsNaturezaReceita = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: true)
                },
                constraints: table =>
                {
                    // All four foreign keys below cascade. Deleting any one of the four principals
                    // removes the product, and through it the CombustivelTanque, ProdutosEstoques
                    // and VendaItem rows that cascade from Produto.
                    table.PrimaryKey("PK_Produto", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Produto_Fornecedor_FornecedorId",
                        column: x => x.FornecedorId,
                        principalTable: "Fornecedor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Produto_ProdutoGrupo_ProdutoGrupoId",
                        column: x => x.ProdutoGrupoId,
                        principalTable: "ProdutoGrupo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Produto_ProdutoMarca_ProdutoMarcaId",
                        column: x => x.ProdutoMarcaId,
                        principalTable: "ProdutoMarca",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Joins on the 4-character string key of Unidade; a UnidadeId with no matching
                    // Unidade row is rejected on insert.
                    table.ForeignKey(
                        name: "FK_Produto_Unidade_UnidadeId",
                        column: x => x.UnidadeId,
                        principalTable: "Unidade",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Login is limited to 100 characters. Senha and ChaveCriptografia allow up to 1024 and
            // are both required. Every Usuario must point at a Funcionario, and
            // Lancamento.UsuarioId points here, so the user chain is Pessoa → Funcionario →
            // Usuario → Lancamento. No unique index on Login is declared in this migration.
            migrationBuilder.CreateTable(
                name: "Usuario",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FuncionarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    ChaveCriptografia = table.Column<string>(type: "character varying(1024)", maxLength: 1024, nullable: false),
                    Login = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    Senha = table.Column<string>(type: "character varying(1024)", maxLength: 1024, nullable: false),
                    TipoUsuario = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // Lancamento cascades from this key, so deleting a user deletes that user's
                    // entries and, in turn, the Financeiro, Venda and other rows that cascade from
                    // Lancamento.
                    table.PrimaryKey("PK_Usuario", x => x.Id);
                    // Cascade from Funcionario: deleting the employee deletes the user account
                    // tied to it.
                    table.ForeignKey(
                        name: "FK_Usuario_Funcionario_FuncionarioId",
                        column: x => x.FuncionarioId,
                        principalTable: "Funcionario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Link table between Adquirente and CartaoBandeira with its own Guid Id. The pair
            // AdquirenteId/CartaoBandeiraId has no unique index, so the same pair can be stored
            // twice. AdquirenteBandeiraPlano cascades from this table.
            migrationBuilder.CreateTable(
                name: "AdquirenteBandeira",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    AdquirenteId = table.Column<Guid>(type: "uuid", nullable: false),
                    CartaoBandeiraId = table.Column<byte>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    // The surrogate Guid key, rather than a composite of the two foreign keys, is
                    // what lets AdquirenteBandeiraPlano refer to one link row with a single
                    // column.
                    table.PrimaryKey("PK_AdquirenteBandeira", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AdquirenteBandeira_Adquirente_AdquirenteId",
                        column: x => x.AdquirenteId,
                        principalTable: "Adquirente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AdquirenteBandeira_CartaoBandeira_CartaoBandeiraId",
                        column: x => x.CartaoBandeiraId,
                        principalTable: "CartaoBandeira",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Ativo defaults to true in the database, so an insert that omits the column gets an
            // active row. Descricao is limited to 10 characters and NumeroSerie to 150.
            // FinanceiroValorCartao.AdquirenteMeioId cascades from this table.
            migrationBuilder.CreateTable(
                name: "AdquirenteMeio",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    AdquirenteId = table.Column<Guid>(type: "uuid", nullable: false),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false, defaultValue: true),
                    Descricao = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    NumeroSerie = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    TipoIntegracao = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdquirenteMeio", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AdquirenteMeio_Adquirente_AdquirenteId",
                        column: x => x.AdquirenteId,
                        principalTable: "Adquirente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A tank belongs to one Empresa and holds one Produto. Capacidade and Estoque are
            // unconstrained numeric, and no check ties Estoque to Capacidade, so the database
            // accepts Estoque 12000 in a tank with Capacidade 10000. NumeroTanqueLmc is a byte in
            // smallint.
            migrationBuilder.CreateTable(
                name: "CombustivelTanque",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Capacidade = table.Column<decimal>(type: "numeric", nullable: false),
                    Estoque = table.Column<decimal>(type: "numeric", nullable: false),
                    NumeroTanqueLmc = table.Column<byte>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CombustivelTanque", x => x.Id);
                    table.ForeignKey(
                        name: "FK_CombustivelTanque_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascade from Produto: deleting the product deletes its tanks, and then every
                    // CombustivelBombaBico on those tanks through TanqueId.
                    table.ForeignKey(
                        name: "FK_CombustivelTanque_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Holds the per-company price and stock data of a product: one row pairs an EmpresaId
            // with a ProdutoId. That pair has no unique index, so the database allows more than
            // one row for the same company and product. CstIcms is unbounded text and nullable.
            // All money and rate columns are required numeric with no defaults, and Ativo has no
            // default either, so every insert supplies all of them.
            migrationBuilder.CreateTable(
                name: "ProdutosEstoques",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    AliquotaIcms = table.Column<decimal>(type: "numeric", nullable: false),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false),
                    CstIcms = table.Column<string>(type: "text", nullable: true),
                    Estoque = table.Column<decimal>(type: "numeric", nullable: false),
                    Lucro = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoCompra = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoCusto = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoVendaPrazo = table.Column<decimal>(type: "numeric", nullable: false),
                    PrecoVendaVista = table.Column<decimal>(type: "numeric", nullable: false),
                    ReducaoIcms = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProdutosEstoques", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProdutosEstoques_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProdutosEstoques_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Lancamento records who (UsuarioId), for which company (EmpresaId) and when
            // (DataLancamento). Financeiro, Venda, CombustivelAbastecimentoAfericao and
            // FinanceiroValorAlteracao all point back to it, so a single entry can group records
            // in several of those tables.
            migrationBuilder.CreateTable(
                name: "Lancamento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    UsuarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataLancamento = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    // The Guid key doubles as the primary key of CombustivelAbastecimentoAfericao
                    // and FinanceiroValorAlteracao, which makes those tables one-to-one extensions
                    // of a Lancamento.
                    table.PrimaryKey("PK_Lancamento", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Lancamento_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Lancamento_Usuario_UsuarioId",
                        column: x => x.UsuarioId,
                        principalTable: "Usuario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each plan row belongs to one AdquirenteBandeira. Comissao is unconstrained numeric.
            // Parcelas is a byte in smallint, so values written through the model stay within
            // 0–255. TipoCartao is an int with no check.
            migrationBuilder.CreateTable(
                name: "AdquirenteBandeiraPlano",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    AdquirenteBandeiraId = table.Column<Guid>(type: "uuid", nullable: false),
                    Comissao = table.Column<decimal>(type: "numeric", nullable: false),
                    Parcelas = table.Column<byte>(type: "smallint", nullable: false),
                    TipoCartao = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdquirenteBandeiraPlano", x => x.Id);
                    // The constraint name ends in "~" because PostgreSQL cuts identifiers at 63
                    // characters. Any SQL that names this constraint has to use the cut form
                    // exactly as written here.
                    table.ForeignKey(
                        name: "FK_AdquirenteBandeiraPlano_AdquirenteBandeira_AdquirenteBandei~",
                        column: x => x.AdquirenteBandeiraId,
                        principalTable: "AdquirenteBandeira",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A nozzle row needs both a pump (BombaId) and a tank (TanqueId), so it can only be
            // inserted once both exist. NumeroLogico is a required 3-character string and
            // NumeroBico a byte. Ativo has no database default, unlike ContaGrupo and
            // AdquirenteMeio.
            migrationBuilder.CreateTable(
                name: "CombustivelBombaBico",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BombaId = table.Column<Guid>(type: "uuid", nullable: false),
                    TanqueId = table.Column<Guid>(type: "uuid", nullable: false),
                    Ativo = table.Column<bool>(type: "boolean", nullable: false),
                    Descricao = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                    NumeroBico = table.Column<byte>(type: "smallint", nullable: false),
                    NumeroLogico = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CombustivelBombaBico", x => x.Id);
                    // Two cascading foreign keys follow: deleting either the pump or the tank
                    // deletes the nozzle, and with it every CombustivelAbastecimento on that
                    // nozzle.
                    table.ForeignKey(
                        name: "FK_CombustivelBombaBico_CombustivelBomba_BombaId",
                        column: x => x.BombaId,
                        principalTable: "CombustivelBomba",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CombustivelBombaBico_CombustivelTanque_TanqueId",
                        column: x => x.TanqueId,
                        principalTable: "CombustivelTanque",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Financeiro ties a Lancamento, an Empresa and a Pessoa together, and its amounts live
            // in FinanceiroValor. Eliminado defaults to false in the database, so a row inserted
            // without it counts as not eliminated. Documento is limited to 10 characters and
            // Historico to 200.
            migrationBuilder.CreateTable(
                name: "Financeiro",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    PessoaId = table.Column<Guid>(type: "uuid", nullable: false),
                    Conta = table.Column<int>(type: "integer", nullable: false),
                    DataLancamento = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Documento = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    Historico = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Financeiro", x => x.Id);
                    // All three foreign keys cascade, so the row goes away when its company, its
                    // entry or its Pessoa is deleted, and FinanceiroValor rows follow it.
                    table.ForeignKey(
                        name: "FK_Financeiro_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Financeiro_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Financeiro_Pessoa_PessoaId",
                        column: x => x.PessoaId,
                        principalTable: "Pessoa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A fuel dispensing record tied to a nozzle (BicoId) and a company. FuncionarioId is
            // nullable, so a record can exist with no employee. Preco and Quantidade are
            // unconstrained numeric; no total column is stored, so any total must be derived from
            // them, e.g. Preco 5.89 × Quantidade 10.000 = 58.89.
            migrationBuilder.CreateTable(
                name: "CombustivelAbastecimento",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BicoId = table.Column<Guid>(type: "uuid", nullable: false),
                    EmpresaId = table.Column<byte>(type: "smallint", nullable: false),
                    FuncionarioId = table.Column<Guid>(type: "uuid", nullable: true),
                    DataAbastecimento = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Preco = table.Column<decimal>(type: "numeric", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    TipoPreco = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CombustivelAbastecimento", x => x.Id);
                    table.ForeignKey(
                        name: "FK_CombustivelAbastecimento_CombustivelBombaBico_BicoId",
                        column: x => x.BicoId,
                        principalTable: "CombustivelBombaBico",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CombustivelAbastecimento_Empresa_EmpresaId",
                        column: x => x.EmpresaId,
                        principalTable: "Empresa",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // This foreign key sets no onDelete, so it is NO ACTION. Deleting a
                    // Funcionario that still has dispensing records fails instead of clearing or
                    // deleting them.
                    table.ForeignKey(
                        name: "FK_CombustivelAbastecimento_Funcionario_FuncionarioId",
                        column: x => x.FuncionarioId,
                        principalTable: "Funcionario",
                        principalColumn: "Id");
                });

            // One FinanceiroValor row is one amount line of a Financeiro, classified by a
            // ContaGrupo. Valor and Saldo are separate required numerics, and no constraint
            // relates them. ContaId is a byte column with no foreign key, so the database does not
            // check it against any table. Numero is limited to 5 characters.
            migrationBuilder.CreateTable(
                name: "FinanceiroValor",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ContaGrupoId = table.Column<Guid>(type: "uuid", nullable: false),
                    FinanceiroId = table.Column<Guid>(type: "uuid", nullable: false),
                    ContaEspecie = table.Column<int>(type: "integer", nullable: false),
                    ContaId = table.Column<byte>(type: "smallint", nullable: false),
                    DataVencimento = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Numero = table.Column<string>(type: "character varying(5)", maxLength: 5, nullable: false),
                    Saldo = table.Column<decimal>(type: "numeric", nullable: false),
                    Valor = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FinanceiroValor", x => x.Id);
                    // Cascade from ContaGrupo: deleting an account group deletes every amount line
                    // classified under it, and the card, cheque and change rows that cascade from
                    // those lines.
                    table.ForeignKey(
                        name: "FK_FinanceiroValor_ContaGrupo_ContaGrupoId",
                        column: x => x.ContaGrupoId,
                        principalTable: "ContaGrupo",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FinanceiroValor_Financeiro_FinanceiroId",
                        column: x => x.FinanceiroId,
                        principalTable: "Financeiro",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Venda references Cliente, Funcionario and Lancamento, all required, and optionally a
            // Financeiro. The three totals are stored as separate columns, with no database rule
            // linking them, e.g. TotalProdutos 100, TotalDesconto 10, TotalLiquido 90 is kept only
            // by the writing code. Cupom may be null.
            migrationBuilder.CreateTable(
                name: "Venda",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ClienteId = table.Column<Guid>(type: "uuid", nullable: false),
                    FinanceiroId = table.Column<Guid>(type: "uuid", nullable: true),
                    FuncionarioId = table.Column<Guid>(type: "uuid", nullable: false),
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Cupom = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                    TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalLiquido = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalProdutos = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Venda", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Venda_Cliente_ClienteId",
                        column: x => x.ClienteId,
                        principalTable: "Cliente",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // FinanceiroId is nullable and this foreign key is NO ACTION, so a sale can
                    // exist without a financial record, and a Financeiro that a Venda still points
                    // to cannot be deleted on its own.
                    table.ForeignKey(
                        name: "FK_Venda_Financeiro_FinanceiroId",
                        column: x => x.FinanceiroId,
                        principalTable: "Financeiro",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Venda_Funcionario_FuncionarioId",
                        column: x => x.FuncionarioId,
                        principalTable: "Funcionario",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Venda_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The primary key is LancamentoId, which is also a foreign key to Lancamento, so each
            // Lancamento has at most one row here. A second insert with the same LancamentoId
            // fails on the key. FilaAbastecimentoId points at CombustivelAbastecimento.Id despite
            // the column name.
            migrationBuilder.CreateTable(
                name: "CombustivelAbastecimentoAfericao",
                columns: table => new
                {
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    FilaAbastecimentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    Eliminado = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CombustivelAbastecimentoAfericao", x => x.LancamentoId);
                    // The constraint name ends in "~" because it was cut to PostgreSQL's
                    // 63-character limit.
                    table.ForeignKey(
                        name: "FK_CombustivelAbastecimentoAfericao_CombustivelAbastecimento_F~",
                        column: x => x.FilaAbastecimentoId,
                        principalTable: "CombustivelAbastecimento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CombustivelAbastecimentoAfericao_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same one-to-one pattern as CombustivelAbastecimentoAfericao: LancamentoId is both
            // the key and the link to Lancamento. Each entry can therefore record at most one
            // change, holding ValorAnterior and ValorAtual, for one FinanceiroValor row.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorAlteracao",
                columns: table => new
                {
                    LancamentoId = table.Column<Guid>(type: "uuid", nullable: false),
                    FinanceiroValorId = table.Column<Guid>(type: "uuid", nullable: false),
                    ValorAnterior = table.Column<decimal>(type: "numeric", nullable: false),
                    ValorAtual = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FinanceiroValorAlteracao", x => x.LancamentoId);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorAlteracao_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorAlteracao_Lancamento_LancamentoId",
                        column: x => x.LancamentoId,
                        principalTable: "Lancamento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Card details attached to a FinanceiroValor line: the terminal or link
            // (AdquirenteMeioId), the brand (CartaoBandeiraId, byte) and the transaction data. Nsu
            // and CodigoAutorizacao are limited to 15 characters, IdFila to 50 and Parcela to 5,
            // and all are required. Ordem is a byte. No unique constraint covers Nsu or IdFila.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorCartao",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    AdquirenteMeioId = table.Column<Guid>(type: "uuid", nullable: false),
                    CartaoBandeiraId = table.Column<byte>(type: "smallint", nullable: false),
                    FinanceiroValorId = table.Column<Guid>(type: "uuid", nullable: false),
                    CodigoAutorizacao = table.Column<string>(type: "character varying(15)", maxLength: 15, nullable: false),
                    DataTransacao = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    IdFila = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                    Nsu = table.Column<string>(type: "character varying(15)", maxLength: 15, nullable: false),
                    Ordem = table.Column<byte>(type: "smallint", nullable: false),
                    Parcela = table.Column<string>(type: "character varying(5)", maxLength: 5, nullable: false),
                    Tef = table.Column<bool>(type: "boolean", nullable: false),
                    TipoCartao = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // All three foreign keys below cascade. Deleting a card brand therefore
                    // deletes its card rows here as well as its AdquirenteBandeira links.
                    table.PrimaryKey("PK_FinanceiroValorCartao", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorCartao_AdquirenteMeio_AdquirenteMeioId",
                        column: x => x.AdquirenteMeioId,
                        principalTable: "AdquirenteMeio",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorCartao_CartaoBandeira_CartaoBandeiraId",
                        column: x => x.CartaoBandeiraId,
                        principalTable: "CartaoBandeira",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorCartao_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Cheque data for a FinanceiroValor line. Banco is limited to 3 characters and Numero
            // to 10. CodigoAbertura is a required Guid with no foreign key, so the database does
            // not check it against any table. Status is an int with no check, and Documento is
            // optional, up to 14 characters.
            migrationBuilder.CreateTable(
                name: "FinanceiroValorCheque",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FinanceiroValorId = table.Column<Guid>(type: "uuid", nullable: false),
                    Banco = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: false),
                    CodigoAbertura = table.Column<Guid>(type: "uuid", nullable: false),
                    Devolvido = table.Column<bool>(type: "boolean", nullable: false),
                    Emitente = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Numero = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    Documento = table.Column<string>(type: "character varying(14)", maxLength: 14, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FinanceiroValorCheque", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FinanceiroValorCheque_FinanceiroValor_FinanceiroValorId",
                        column: x => x.FinanceiroValorId,
                        principalTable: "FinanceiroValor",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A sale line: the product and the sale are required, and the employee is optional.
            // IcmsCst and PisCofinsCst are copied onto the line as strings and not looked up from
            // Produto. TotalBruto, TotalDesconto and TotalLiquido are stored separately, e.g.
            // Preco 4 × Quantidade 2.5 gives a TotalBruto of 10, and the database enforces none of
            // that arithmetic.
            migrationBuilder.CreateTable(
                name: "VendaItem",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    FuncionarioId = table.Column<Guid>(type: "uuid", nullable: true),
                    ProdutoId = table.Column<Guid>(type: "uuid", nullable: false),
                    VendaId = table.Column<Guid>(type: "uuid", nullable: false),
                    IcmsCst = table.Column<string>(type: "character varying(3)", maxLength: 3, nullable: false),
                    PisCofinsCst = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: false),
                    Preco = table.Column<decimal>(type: "numeric", nullable: false),
                    Quantidade = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalBruto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalDesconto = table.Column<decimal>(type: "numeric", nullable: false),
                    TotalLiquido = table.Column<decimal>(type: "numeric", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VendaItem", x => x.Id);
                    // Optional employee link with NO ACTION, as on CombustivelAbastecimento: a
                    // Funcionario still named on a sale line cannot be deleted.
                    table.ForeignKey(
                        name: "FK_VendaItem_Funcionario_FuncionarioId",
                        column: x => x.FuncionarioId,
                        principalTable: "Funcionario",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_VendaItem_Produto_ProdutoId",
                        column: x => x.ProdutoId,
                        principalTable: "Produto",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascade from Venda: deleting a sale deletes its lines, and each line's
                    // VendaItemAbastecimento row through VendaItemId.
                    table.ForeignKey(
                        name: "FK_VendaItem_Venda_VendaId",
                        column: x => x.VendaId,
                        principalTable: "Venda",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links a sale line to a dispensing record. VendaItemId is the key, so a line links to
            // at most one record. FilaAbastecimentoId has only a non-unique index, so the database
            // lets one dispensing record appear on several lines.
            migrationBuilder.CreateTable(
                name: "VendaItemAbastecimento",
                columns: table => new
                {
                    VendaItemId = table.Column<Guid>(type: "uuid", nullable: false),
                    FilaAbastecimentoId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VendaItemAbastecimento", x => x.VendaItemId);
                    // Another constraint name cut to 63 characters and ended with "~".
                    table.ForeignKey(
                        name: "FK_VendaItemAbastecimento_CombustivelAbastecimento_FilaAbastec~",
                        column: x => x.FilaAbastecimentoId,
                        principalTable: "CombustivelAbastecimento",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_VendaItemAbastecimento_VendaItem_VendaItemId",
                        column: x => x.VendaItemId,
                        principalTable: "VendaItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign-key columns by itself, so from here to the end of
            // the list each foreign-key column that is not part of a primary key gets its own
            // index. Without them, joins on these columns and the checks run by cascade and NO
            // ACTION deletes would scan the child tables. None of the indexes is unique.
            migrationBuilder.CreateIndex(
                name: "IX_Adquirente_EmpresaId",
                table: "Adquirente",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_Adquirente_FornecedorId",
                table: "Adquirente",
                column: "FornecedorId");

            migrationBuilder.CreateIndex(
                name: "IX_AdquirenteBandeira_AdquirenteId",
                table: "AdquirenteBandeira",
                column: "AdquirenteId");

            migrationBuilder.CreateIndex(
                name: "IX_AdquirenteBandeira_CartaoBandeiraId",
                table: "AdquirenteBandeira",
                column: "CartaoBandeiraId");

            migrationBuilder.CreateIndex(
                name: "IX_AdquirenteBandeiraPlano_AdquirenteBandeiraId",
                table: "AdquirenteBandeiraPlano",
                column: "AdquirenteBandeiraId");

            migrationBuilder.CreateIndex(
                name: "IX_AdquirenteMeio_AdquirenteId",
                table: "AdquirenteMeio",
                column: "AdquirenteId");

            migrationBuilder.CreateIndex(
                name: "IX_Cliente_PessoaId",
                table: "Cliente",
                column: "PessoaId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelAbastecimento_BicoId",
                table: "CombustivelAbastecimento",
                column: "BicoId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelAbastecimento_EmpresaId",
                table: "CombustivelAbastecimento",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelAbastecimento_FuncionarioId",
                table: "CombustivelAbastecimento",
                column: "FuncionarioId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelAbastecimentoAfericao_FilaAbastecimentoId",
                table: "CombustivelAbastecimentoAfericao",
                column: "FilaAbastecimentoId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelBombaBico_BombaId",
                table: "CombustivelBombaBico",
                column: "BombaId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelBombaBico_TanqueId",
                table: "CombustivelBombaBico",
                column: "TanqueId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelTanque_EmpresaId",
                table: "CombustivelTanque",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_CombustivelTanque_ProdutoId",
                table: "CombustivelTanque",
                column: "ProdutoId");

            // Indexes the self-reference of ContaGrupo, so finding the children of a group, and
            // the NO ACTION check when a parent is deleted, do not scan the table.
            migrationBuilder.CreateIndex(
                name: "IX_ContaGrupo_ContaGrupoPaiId",
                table: "ContaGrupo",
                column: "ContaGrupoPaiId");

            migrationBuilder.CreateIndex(
                name: "IX_Empresa_PessoaId",
                table: "Empresa",
                column: "PessoaId");

            migrationBuilder.CreateIndex(
                name: "IX_Estacao_EmpresaId",
                table: "Estacao",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_Financeiro_EmpresaId",
                table: "Financeiro",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_Financeiro_LancamentoId",
                table: "Financeiro",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_Financeiro_PessoaId",
                table: "Financeiro",
                column: "PessoaId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValor_ContaGrupoId",
                table: "FinanceiroValor",
                column: "ContaGrupoId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValor_FinanceiroId",
                table: "FinanceiroValor",
                column: "FinanceiroId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorAlteracao_FinanceiroValorId",
                table: "FinanceiroValorAlteracao",
                column: "FinanceiroValorId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorCartao_AdquirenteMeioId",
                table: "FinanceiroValorCartao",
                column: "AdquirenteMeioId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorCartao_CartaoBandeiraId",
                table: "FinanceiroValorCartao",
                column: "CartaoBandeiraId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorCartao_FinanceiroValorId",
                table: "FinanceiroValorCartao",
                column: "FinanceiroValorId");

            migrationBuilder.CreateIndex(
                name: "IX_FinanceiroValorCheque_FinanceiroValorId",
                table: "FinanceiroValorCheque",
                column: "FinanceiroValorId");

            migrationBuilder.CreateIndex(
                name: "IX_Fornecedor_PessoaId",
                table: "Fornecedor",
                column: "PessoaId");

            migrationBuilder.CreateIndex(
                name: "IX_Funcionario_PessoaId",
                table: "Funcionario",
                column: "PessoaId");

            // The only index in this list on a column that is not a foreign key; it serves
            // searches and ordering of entries by date.
            migrationBuilder.CreateIndex(
                name: "IX_Lancamento_DataLancamento",
                table: "Lancamento",
                column: "DataLancamento");

            migrationBuilder.CreateIndex(
                name: "IX_Lancamento_EmpresaId",
                table: "Lancamento",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_Lancamento_UsuarioId",
                table: "Lancamento",
                column: "UsuarioId");

            migrationBuilder.CreateIndex(
                name: "IX_Pessoa_CidadeId",
                table: "Pessoa",
                column: "CidadeId");

            migrationBuilder.CreateIndex(
                name: "IX_Produto_FornecedorId",
                table: "Produto",
                column: "FornecedorId");

            migrationBuilder.CreateIndex(
                name: "IX_Produto_ProdutoGrupoId",
                table: "Produto",
                column: "ProdutoGrupoId");

            migrationBuilder.CreateIndex(
                name: "IX_Produto_ProdutoMarcaId",
                table: "Produto",
                column: "ProdutoMarcaId");

            migrationBuilder.CreateIndex(
                name: "IX_Produto_UnidadeId",
                table: "Produto",
                column: "UnidadeId");

            migrationBuilder.CreateIndex(
                name: "IX_ProdutosEstoques_EmpresaId",
                table: "ProdutosEstoques",
                column: "EmpresaId");

            migrationBuilder.CreateIndex(
                name: "IX_ProdutosEstoques_ProdutoId",
                table: "ProdutosEstoques",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_Usuario_FuncionarioId",
                table: "Usuario",
                column: "FuncionarioId");

            migrationBuilder.CreateIndex(
                name: "IX_Venda_ClienteId",
                table: "Venda",
                column: "ClienteId");

            // Covers the nullable FinanceiroId. Rows with null are stored in the index too, but
            // they never match a join on a Financeiro Id.
            migrationBuilder.CreateIndex(
                name: "IX_Venda_FinanceiroId",
                table: "Venda",
                column: "FinanceiroId");

            migrationBuilder.CreateIndex(
                name: "IX_Venda_FuncionarioId",
                table: "Venda",
                column: "FuncionarioId");

            migrationBuilder.CreateIndex(
                name: "IX_Venda_LancamentoId",
                table: "Venda",
                column: "LancamentoId");

            migrationBuilder.CreateIndex(
                name: "IX_VendaItem_FuncionarioId",
                table: "VendaItem",
                column: "FuncionarioId");

            migrationBuilder.CreateIndex(
                name: "IX_VendaItem_ProdutoId",
                table: "VendaItem",
                column: "ProdutoId");

            migrationBuilder.CreateIndex(
                name: "IX_VendaItem_VendaId",
                table: "VendaItem",
                column: "VendaId");

            // The last index; after it every table and index exists, which is the state the call
            // below relies on.
            migrationBuilder.CreateIndex(
                name: "IX_VendaItemAbastecimento_FilaAbastecimentoId",
                table: "VendaItemAbastecimento",
                column: "FilaAbastecimentoId");

            // Runs only after all tables and indexes above have been recorded, so each row it adds
            // goes into an existing table and must already satisfy its foreign keys. For example,
            // a Pessoa row needs a Cidade row with the matching Id inserted first. The builder is
            // passed by reference, and Up records nothing after this call.
            MigrationPopularDados.Executar(ref migrationBuilder);
        }

        /// <summary>
        /// Reverses Up by dropping every table Up created. Dropping a table also removes its rows,
        /// indexes and its own foreign keys, so Down needs no DropIndex or DropForeignKey calls and
        /// no step that deletes the seeded rows. A plain DROP TABLE fails while another table still
        /// holds a foreign key into it, which is why the order of the calls below matters.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The first eight drops (through VendaItemAbastecimento) are tables that no other
            // table references, so they can go in any order among themselves.
            migrationBuilder.DropTable(name: "AdquirenteBandeiraPlano");
            migrationBuilder.DropTable(name: "CombustivelAbastecimentoAfericao");
            migrationBuilder.DropTable(name: "Estacao");
            migrationBuilder.DropTable(name: "FinanceiroValorAlteracao");
            migrationBuilder.DropTable(name: "FinanceiroValorCartao");
            migrationBuilder.DropTable(name: "FinanceiroValorCheque");
            migrationBuilder.DropTable(name: "ProdutosEstoques");
            migrationBuilder.DropTable(name: "VendaItemAbastecimento");
            // From here on, each table is dropped only after every table that references it.
            // AdquirenteBandeira and AdquirenteMeio can go now because AdquirenteBandeiraPlano and
            // FinanceiroValorCartao are already gone.
            migrationBuilder.DropTable(name: "AdquirenteBandeira");
            migrationBuilder.DropTable(name: "AdquirenteMeio");
            // FinanceiroValor is dropped after FinanceiroValorAlteracao, FinanceiroValorCartao and
            // FinanceiroValorCheque, all of which point to it.
            migrationBuilder.DropTable(name: "FinanceiroValor");
            migrationBuilder.DropTable(name: "CombustivelAbastecimento");
            migrationBuilder.DropTable(name: "VendaItem");
            // CartaoBandeira can only be dropped here, after both AdquirenteBandeira and
            // FinanceiroValorCartao, which reference it.
            migrationBuilder.DropTable(name: "CartaoBandeira");
            migrationBuilder.DropTable(name: "Adquirente");
            // ContaGrupo references only itself, so it can be dropped once FinanceiroValor is
            // gone; the self-reference does not block dropping the table.
            migrationBuilder.DropTable(name: "ContaGrupo");
            migrationBuilder.DropTable(name: "CombustivelBombaBico");
            // Venda goes after VendaItem; CombustivelBombaBico went just before, after
            // CombustivelAbastecimento.
            migrationBuilder.DropTable(name: "Venda");
            migrationBuilder.DropTable(name: "CombustivelBomba");
            migrationBuilder.DropTable(name: "CombustivelTanque");
            migrationBuilder.DropTable(name: "Cliente");
            // Financeiro is dropped only after FinanceiroValor and Venda, its two dependents, are
            // gone.
            migrationBuilder.DropTable(name: "Financeiro");
            migrationBuilder.DropTable(name: "Produto");
            // Lancamento is dropped after all four of its dependents: Financeiro, Venda,
            // CombustivelAbastecimentoAfericao and FinanceiroValorAlteracao.
            migrationBuilder.DropTable(name: "Lancamento");
            migrationBuilder.DropTable(name: "Fornecedor");
            migrationBuilder.DropTable(name: "ProdutoGrupo");
            migrationBuilder.DropTable(name: "ProdutoMarca");
            migrationBuilder.DropTable(name: "Unidade");
            // Empresa is dropped only after Estacao, Adquirente, CombustivelTanque,
            // ProdutosEstoques, Lancamento, Financeiro and CombustivelAbastecimento, all of which
            // reference it.
            migrationBuilder.DropTable(name: "Empresa");
            // Usuario can be dropped only after Lancamento, and must go before Funcionario, which
            // it references.
            migrationBuilder.DropTable(name: "Usuario");
            migrationBuilder.DropTable(name: "Funcionario");
            // Pessoa is dropped after Cliente, Empresa, Fornecedor, Funcionario and Financeiro,
            // the five tables that reference it.
            migrationBuilder.DropTable(name: "Pessoa");
            // Cidade is last because Pessoa, its only dependent, is already gone.
            migrationBuilder.DropTable(name: "Cidade");
        }
    }
}
