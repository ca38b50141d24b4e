/*
 * Describes the full PostgreSQL model of DRAMERELContext once the Adiciona_TotalAcrescimo_Venda
 * migration is applied, including the TotalAcrescimo columns of Venda and VendaItem, which default
 * to 0 in the database. BuildTargetModel makes two passes over one ModelBuilder. The first pass
 * declares, for each entity, its columns with exact store types, its key, its indexes and its
 * table. The second pass goes back over entities to add foreign keys, delete behaviour and owned
 * value objects, which refer to properties already declared in the first pass. Entities are named
 * by full type-name strings rather than CLR types, so this model does not follow later edits to
 * the domain classes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using DRAMEREL.Domain.BackupArquivo.Entities;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.Core.ValueObjects;
using DRAMEREL.Domain.GestorTributario.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Valores.Entities;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using System;

namespace DRAMEREL.Infrastructure.Migrations
{
    [DbContext(typeof(DRAMERELContext))]
    [Migration("20200207121935_Adiciona_TotalAcrescimo_Venda")]
    public partial class Adiciona_TotalAcrescimo_Venda : Migration
    {
        /// <summary>
        /// Only declares metadata on the ModelBuilder that EF Core passes in and runs no SQL
        /// itself. EF Core exposes the result as this migration's TargetModel and hands it to the
        /// SQL generator when the migration is applied or scripted. Editing a column type here
        /// therefore changes the model that SQL generation sees for this step, not any database
        /// that has already been migrated.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These settings apply to the whole model. If an integer key asked for value
            // generation, it would become a PostgreSQL identity column GENERATED BY DEFAULT, which
            // still accepts explicit ids. None of the byte keys below ask for it. 63 is
            // PostgreSQL's identifier length limit, so EF Core shortens any longer table, key or
            // index name to fit it.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Stores archived XML per access key. The 44-character ChaveAcesso string is itself
            // the primary key, so a second file with the same key is rejected by the database
            // rather than stored twice.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    // There is no IsRequired call, but as the key column it is NOT NULL anyway.
                    // The database rejects a value longer than 44 characters on insert, because EF
                    // Core does not check string lengths before saving by default.
                    b.Property<string>("ChaveAcesso")
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    // text has no length limit, so an XML payload of any size fits. IsRequired
                    // forbids null, but an empty string is still accepted.
                    b.Property<string>("ConteudoXml")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<DateTime>("DataArquivo")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("EmissaoXml")
                        .HasColumnType("integer");

                    // A C# byte maps to smallint because PostgreSQL has no one-byte integer type.
                    // The column could hold values from -32768 to 32767, but the property only
                    // ever carries 0 to 255.
                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.HasKey("ChaveAcesso");

                    // This is an index on the foreign key to Empresa. Foreign keys across this
                    // model get one like it, so that filtering by company, or a cascade delete
                    // coming from Empresa, does not need to scan the table.
                    b.HasIndex("EmpresaId");

                    b.ToTable("BackupArquivoXml");
                });

            // A city lookup keyed by Guid. Id has no value generation, so the application must
            // assign every Guid before insert. EF Core will not create one, and Guid.Empty would
            // be stored as is.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cidade", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // character(7) is fixed length. PostgreSQL pads a shorter value with trailing
                    // blanks and rejects a longer one, so a 6-character value comes back 7
                    // characters long.
                    b.Property<string>("CodigoIbge")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasColumnType("character(7)")
                        .HasMaxLength(7);

                    b.Property<string>("NomeCidade")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    // Fixed two-character column. A one-letter value would be stored and read back
                    // with a trailing blank, and a third character is rejected.
                    b.Property<string>("UF")
                        .IsRequired()
                        .IsFixedLength(true)
                        .HasColumnType("character(2)")
                        .HasMaxLength(2);

                    b.HasKey("Id");

                    b.ToTable("Cidade");
                });

            // A customer row hanging off a Pessoa. Deleting that Pessoa cascades here, and from
            // here through Venda.ClienteId to the customer's sales and their items.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("Bloqueado")
                        .HasColumnType("boolean");

                    b.Property<bool>("BloquearAtraso")
                        .HasColumnType("boolean");

                    // ValueGeneratedOnAdd together with a default means EF Core leaves the column
                    // out of an INSERT while the property holds default(DateTime). Such rows
                    // receive the fixed timestamp literal shown, the same moment for all of them,
                    // not the time of the insert.
                    b.Property<DateTime>("DataCadastro")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValue(new DateTime(2020, 1, 10, 0, 0, 0, 0, DateTimeKind.Unspecified));

                    // A byte property in a smallint column. Nothing at the database level limits
                    // it to a calendar range; any value from 0 to 255 that the property can carry
                    // is accepted.
                    b.Property<byte>("DiaFechamento")
                        .HasColumnType("smallint");

                    b.Property<bool>("ExigeInventario")
                        .HasColumnType("boolean");

                    b.Property<bool>("ExigeKm")
                        .HasColumnType("boolean");

                    b.Property<bool>("ExigeMotorista")
                        .HasColumnType("boolean");

                    b.Property<bool>("ExigePlaca")
                        .HasColumnType("boolean");

                    b.Property<int>("FormaFechamento")
                        .HasColumnType("integer");

                    // numeric is declared without precision or scale, so PostgreSQL keeps exactly
                    // the value sent. For example, 1500.50 is stored with two decimals and is
                    // never rounded by the column. The same holds for every unqualified numeric
                    // column in this model.
                    b.Property<decimal>("LimiteCredito")
                        .HasColumnType("numeric");

                    // This column is optional and therefore nullable. The limit of 1000 characters
                    // is enforced by the database, not by EF Core.
                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(1000)")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Cliente");
                });

            // A company table with a byte key that has no value generation. Ids are assigned
            // explicitly, and at most 256 companies, 0 to 255, fit the type. Many operational
            // tables point here through EmpresaId with cascade delete.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    b.Property<byte>("Id")
                        .HasColumnType("smallint");

                    b.Property<decimal>("AliquotaCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaPis")
                        .HasColumnType("numeric");

                    // The database default is 1. EF Core leaves the column out of an INSERT while
                    // the property still holds its CLR default, so a new Empresa saved with
                    // AmbienteNFe = 0 is stored as 1. Any non-zero value is written as given.
                    b.Property<int>("AmbienteNFe")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.Property<int>("CarenciaAtraso")
                        .HasColumnType("integer");

                    b.Property<string>("Cnae")
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasColumnType("character varying(200)")
                        .HasMaxLength(200);

                    b.Property<string>("InscricaoMunicipal")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    // The default of 2 works the same way. A new row whose JurosDemora is 0m is
                    // inserted as 2, so a zero only sticks when set by a later update, which EF
                    // Core sends because the value changed.
                    b.Property<decimal>("JurosDemora")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(new decimal(2));

                    // This column is required and capped at 5000 characters, so an Empresa cannot
                    // be inserted without a non-null Licenca string.
                    b.Property<string>("Licenca")
                        .IsRequired()
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    // The default equals the CLR default for decimal, so it changes nothing for
                    // inserts made through EF Core. It only fills rows inserted by plain SQL that
                    // omit the column.
                    b.Property<decimal>("LimiteVenda")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(0m);

                    b.Property<string>("NFCeCsc")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<int>("NFCeCscNumeroOrdem")
                        .HasColumnType("integer");

                    b.Property<int>("NFCeNumero")
                        .HasColumnType("integer");

                    b.Property<int>("NFCeSerie")
                        .HasColumnType("integer");

                    b.Property<int>("NFeNumero")
                        .HasColumnType("integer");

                    b.Property<int>("NFeSerie")
                        .HasColumnType("integer");

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<int>("RegimeTributario")
                        .HasColumnType("integer");

                    b.Property<string>("SATCodigoAssociacao")
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    b.Property<string>("SenhaLiberacaoVendaCarenciaAtraso")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    b.Property<string>("SenhaLiberacaoVendaLimiteExcedido")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    // Same int-default rule as AmbienteNFe: a TipoEmpresa left at 0 in code
                    // becomes 1 on insert.
                    b.Property<int>("TipoEmpresa")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    // This index on PessoaId is not unique, so several Empresa rows may share one
                    // Pessoa.
                    b.HasIndex("PessoaId");

                    b.ToTable("Empresa");
                });

            // A supplier row tied to one Pessoa. Products, acquirers and supplier product codes
            // refer to it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Declared as fixed length, so any stored note is blank-padded to exactly 1000
                    // characters when read back. Comparisons and display may need to account for
                    // the padding.
                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasColumnType("character(1000)")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fornecedor");
                });

            // An employee row tied to one Pessoa. Users, sales, cash openings and fuel dispenses
            // refer to it.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Nullable, so an employee may have no admission date; all other dates here
                    // are plain timestamps without time zone.
                    b.Property<DateTime?>("DataAdmissao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("NumeroCartao")
                        .HasColumnType("character varying(40)")
                        .HasMaxLength(40);

                    b.Property<string>("NumeroPis")
                        .HasColumnType("character varying(12)")
                        .HasMaxLength(12);

                    // A fixed-length character(1000) column like Fornecedor.Observacao, so stored
                    // values come back blank-padded to 1000 characters.
                    b.Property<string>("Observacao")
                        .IsFixedLength(true)
                        .HasColumnType("character(1000)")
                        .HasMaxLength(1000);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Salario")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("PessoaId");

                    b.ToTable("Funcionario");
                });

            // A person record shared by the Cliente, Empresa, Fornecedor and Funcionario roles,
            // each of which points here by PessoaId with cascade. The owned CPF/CNPJ value object
            // is stored in this same table, in the Documento column.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Both Apelido and Nome are required, so a Pessoa cannot be inserted without
                    // both strings. An empty string still satisfies NOT NULL.
                    b.Property<string>("Apelido")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Bairro")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Celular")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.Property<string>("Cep")
                        .HasColumnType("character varying(9)")
                        .HasMaxLength(9);

                    // Nullable, so a Pessoa may have no city. The relationship declared later for
                    // it is optional and does not cascade.
                    b.Property<Guid?>("CidadeId")
                        .HasColumnType("uuid");

                    b.Property<string>("Complemento")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<DateTime?>("DataNascimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Email")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Fax")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.Property<string>("IE")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Logradouro")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Nome")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Numero")
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Rg")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Telefone")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    // A single Guid key, with no unique index on the document or name, so
                    // duplicate people are not blocked at the database level.
                    b.HasKey("Id");

                    b.HasIndex("CidadeId");

                    b.ToTable("Pessoa");
                });

            // A product catalog row. Group, brand and unit are required references that cascade on
            // delete, while the supplier reference is optional.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Cest")
                        .HasColumnType("character varying(7)")
                        .HasMaxLength(7);

                    b.Property<string>("CodigoAnp")
                        .HasColumnType("character varying(9)")
                        .HasMaxLength(9);

                    b.Property<string>("CodigoBarra")
                        .HasColumnType("character varying(14)")
                        .HasMaxLength(14);

                    // Nullable Guid, so a product may exist without a supplier.
                    b.Property<Guid?>("FornecedorId")
                        .HasColumnType("uuid");

                    // A required string of up to 8 characters. Unlike Cidade.CodigoIbge it is
                    // varchar, so shorter values are stored without padding.
                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<string>("NomeProduto")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<int>("Origem")
                        .HasColumnType("integer");

                    b.Property<int>("PisCofinsCstCompra")
                        .HasColumnType("integer")
                        .HasMaxLength(2);

                    b.Property<int>("PisCofinsCstVenda")
                        .HasColumnType("integer")
                        .HasMaxLength(2);

                    b.Property<string>("PisCofinsNaturezaReceita")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<Guid>("ProdutoGrupoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoMarcaId")
                        .HasColumnType("uuid");

                    // A string foreign key to Unidade, whose key is also varchar(4). The two types
                    // must stay identical for the relationship to map.
                    b.Property<string>("UnidadeId")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.HasKey("Id");

                    // One plain, non-unique index per foreign key, so many products may share a
                    // supplier, group, brand or unit.
                    b.HasIndex("FornecedorId");

                    b.HasIndex("ProdutoGrupoId");

                    b.HasIndex("ProdutoMarcaId");

                    b.HasIndex("UnidadeId");

                    b.ToTable("Produto");
                });

            // Per-company stock and price figures for a product, mapped to the table
            // ProdutosEstoques rather than the entity name. Raw SQL must use that table name.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    // Unlike most Guid keys here, this one is ValueGeneratedOnAdd, so EF Core
                    // creates a new Guid on the client when the key is still Guid.Empty at insert.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaIcms")
                        .HasColumnType("numeric");

                    b.Property<bool>("Ativo")
                        .HasColumnType("boolean");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    // Stock is an unconstrained numeric, so negative or fractional quantities are
                    // stored as given.
                    b.Property<decimal>("Estoque")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Lucro")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoCompra")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoCusto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoVendaPrazo")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoVendaVista")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("ReducaoIcms")
                        .HasColumnType("numeric");

                    b.Property<int>("Tributo")
                        .HasColumnType("integer");

                    // Only the surrogate Id is unique. No index in this model prevents two rows
                    // for the same Empresa and Produto pair.
                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ProdutosEstoques");
                });

            // A product group. It is a required parent of Produto with cascade, so removing a
            // group removes its products.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    // A plain boolean without a default, so an insert always writes whatever the
                    // property holds.
                    b.Property<bool>("PermiteLancarTotal")
                        .HasColumnType("boolean");

                    b.HasKey("Id");

                    b.ToTable("ProdutoGrupo");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("NomeMarca")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("ProdutoMarca");
                });

            // A unit table whose key is a string of up to four characters rather than a Guid.
            // Products store that key value itself.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Unidade", b =>
                {
                    // The string key has no value generation, so the caller supplies the code. It
                    // must be unique and non-null.
                    b.Property<string>("Id")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("Unidade");
                });

            // A login account tied to one Funcionario, required and with cascade delete.
            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("ChaveCriptografia")
                        .IsRequired()
                        .HasColumnType("character varying(1024)")
                        .HasMaxLength(1024);

                    // Required foreign key. Deleting the employee deletes the user, and through
                    // Lancamento.UsuarioId every Lancamento that user recorded.
                    b.Property<Guid>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Senha")
                        .IsRequired()
                        .HasColumnType("character varying(1024)")
                        .HasMaxLength(1024);

                    // Integer column with no default, so EF Core always writes the property's
                    // value.
                    b.Property<int>("TipoUsuario")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("Usuario");
                });

            // A cash register opening. It belongs to an Empresa, a Funcionario and a Lancamento,
            // all required with cascade, so removing any of them removes the opening along with
            // its closing, readings and linked cheques.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataAbertura")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("TipoCaixa")
                        .HasColumnType("integer");

                    // An int column with a database default of 1: a Turno still at 0 when the row
                    // is inserted is stored as 1.
                    b.Property<int>("Turno")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaAbertura");
                });

            // A closing record whose primary key is CaixaAberturaId itself. An opening can
            // therefore have at most one closing, and the closing needs no id of its own.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    // This key is also the foreign key to CaixaAbertura and has no value
                    // generation, so it must be set to the opening's Id before insert.
                    b.Property<Guid>("CaixaAberturaId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataFechamento")
                        .HasColumnType("timestamp without time zone");

                    // This Lancamento is separate from the opening's, and its relationship
                    // declares no inverse collection on Lancamento.
                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(1000)")
                        .HasMaxLength(1000);

                    b.Property<decimal>("TrocoProximoCaixa")
                        .HasColumnType("numeric");

                    b.HasKey("CaixaAberturaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("CaixaFechamento");
                });

            // A closing reading per Bico, with numeric columns for initial and final readings,
            // calibration amount, average price and sales total. The database stores them as given
            // and derives none of them.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Afeticao")
                        .HasColumnType("numeric");

                    b.Property<Guid>("BicoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("CaixaFechamentoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("LeituraFinal")
                        .HasColumnType("numeric");

                    b.Property<decimal>("LeituraInicial")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoMedio")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalVenda")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("CaixaFechamentoId");

                    b.ToTable("CaixaFechamentoLeitura");
                });

            // Links a Financeiro to a cash opening. FinanceiroId is both the key and the foreign
            // key, so each Financeiro can sit in at most one opening, while an opening holds many.
            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    b.Property<Guid>("FinanceiroId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("CaixaAberturaId")
                        .HasColumnType("uuid");

                    b.HasKey("FinanceiroId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("CaixaFinanceiro");
                });

            // A calibration record whose primary key is LancamentoId. Although Lancamento declares
            // a collection of these, the key allows at most one Afericao per Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    // Both the key and a required foreign key to Lancamento. Deleting that
                    // Lancamento cascades to this row.
                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<bool>("Eliminado")
                        .HasColumnType("boolean");

                    b.Property<Guid>("FilaAbastecimentoId")
                        .HasColumnType("uuid");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("Afericao");
                });

            // A pump nozzle. It belongs to one Bomba and is referenced by fuel dispenses, closing
            // readings and LMC readings, all with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("Ativo")
                        .HasColumnType("boolean");

                    b.Property<Guid>("BombaId")
                        .HasColumnType("uuid");

                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    // A byte stored as smallint, so nozzle numbers range from 0 to 255 in the
                    // application. No uniqueness per pump is enforced here.
                    b.Property<byte>("NumeroBico")
                        .HasColumnType("smallint");

                    // A required string of at most 3 characters, stored as text rather than a
                    // number, so leading zeros are kept as given.
                    b.Property<string>("NumeroLogico")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<int>("TipoPreco")
                        .HasColumnType("integer");

                    // An unconstrained numeric, so readings of any magnitude or scale are kept
                    // exactly.
                    b.Property<decimal>("UltimaLeitura")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("BombaId");

                    b.ToTable("Bico");
                });

            // A pump. It belongs to one Tanque with cascade, so deleting a tank removes its pumps,
            // their nozzles and everything chained to those nozzles.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("NomeFabricante")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    // A plain integer with no unique index, so two pumps may carry the same
                    // number.
                    b.Property<int>("NumeroBomba")
                        .HasColumnType("integer");

                    b.Property<string>("NumeroSerie")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.Property<int>("TipoMedicao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("TanqueId");

                    b.ToTable("Bomba");
                });

            // A queued fuel dispense: nozzle, company, optional employee, price, quantity and
            // total.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("BicoId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataAbastecimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    // Nullable, so a dispense may have no attendant. Deleting a referenced
                    // Funcionario does not cascade here.
                    b.Property<Guid?>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<int>("TipoPreco")
                        .HasColumnType("integer");

                    // Total is stored, not computed. The database does not check it against Preco
                    // times Quantidade.
                    b.Property<decimal>("Total")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FuncionarioId");

                    b.ToTable("FilaAbastecimento");
                });

            // A storage tank per company and product. Pumps, daily readings, purchase allocations
            // and LMC rows hang off it with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("Ativo")
                        .HasColumnType("boolean");

                    b.Property<decimal>("Capacidade")
                        .HasColumnType("numeric");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<decimal>("Estoque")
                        .HasColumnType("numeric");

                    // A byte stored as smallint and kept separately from the Guid Id, with no
                    // uniqueness constraint in this model.
                    b.Property<byte>("NumeroTanqueLmc")
                        .HasColumnType("smallint");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("Tanque");
                });

            // A daily tank reading. It is many per Tanque, with no unique index on TanqueId and
            // DataLeitura, so two readings for the same day are both stored.
            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataLeitura")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Leitura")
                        .HasColumnType("numeric");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("TanqueId");

                    b.ToTable("TanqueLeituraDiaria");
                });

            // A workstation configuration per Empresa, holding certificate, fiscal printer and
            // device settings as optional strings.
            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("CertificadoSenha")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("CertificadoSerialNumber")
                        .HasColumnType("character varying(300)")
                        .HasMaxLength(300);

                    // A byte foreign key to Empresa, required with cascade, so deleting a company
                    // removes its stations.
                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<string>("EnderecoConcentrador")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("ImpressoraFiscal")
                        .HasColumnType("character varying(300)")
                        .HasMaxLength(300);

                    b.Property<string>("NomeEstacao")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("SatCodigoAtivacao")
                        .HasColumnType("character varying(40)")
                        .HasMaxLength(40);

                    b.Property<int>("SatNumeroCaixa")
                        .HasColumnType("integer");

                    b.Property<int>("TipoDocumentoFiscal")
                        .HasColumnType("integer");

                    // text with no limit and nullable. Unlike most strings in this model it has no
                    // declared maximum length.
                    b.Property<string>("UltimoLogin")
                        .HasColumnType("text");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.ToTable("Estacao");
                });

            // A purchase header. It is tied to an Empresa, a Lancamento and a supplier Pessoa, all
            // required and cascading.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // The database default is true. EF Core omits the column when the property
                    // still equals its CLR default, and for bool that default is false. A new
                    // Compra saved with AtualizaEstoque = false therefore receives true, and false
                    // only sticks through a later update.
                    b.Property<bool>("AtualizaEstoque")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    // An optional 44-character access key with no unique index, so several
                    // purchases may share a key or have none.
                    b.Property<string>("ChaveAcesso")
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    b.Property<DateTime>("DataEntrega")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataNota")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Desconto")
                        .HasColumnType("numeric");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<bool>("FreteIncluso")
                        .HasColumnType("boolean");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    // A required string of at most 10 characters. Fiscal.NumeroNota is an integer,
                    // so the two are compared differently: here "0012" and "12" are distinct
                    // values.
                    b.Property<string>("NumeroNota")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<string>("Serie")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    // The purchase totals are stored columns. Nothing at the database level
                    // recomputes them from the CompraProduto rows.
                    b.Property<decimal>("TotalCompra")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFrete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalOutros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPago")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProduto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalSt")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Compra");
                });

            // One line of a purchase, with per-item tax bases, rates, CST codes and totals. It
            // requires a Compra, a FiscalNatureza and a Produto, each with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BasePisCofins")
                        .HasColumnType("numeric");

                    // Required, at most four characters, held as a string and not validated
                    // against any table.
                    b.Property<string>("Cfop")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<Guid>("CompraId")
                        .HasColumnType("uuid");

                    b.Property<string>("CstIcms")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    // Required, but declared as unbounded text, while the neighbouring CST columns
                    // are limited to 2 or 3 characters.
                    b.Property<string>("CstIpi")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<string>("CstPisCofins")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<Guid>("FiscalNaturezaId")
                        .HasColumnType("uuid");

                    // Stored per line and also on CompraProdutoFornecedorCodigo. The database does
                    // not keep the two in step.
                    b.Property<decimal>("FracaoVenda")
                        .HasColumnType("numeric");

                    b.Property<decimal>("MvaSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoCustoMedio")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFrete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalOutros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProduto")
                        .HasColumnType("numeric");

                    // A plain optional string, not a foreign key to Unidade. It keeps whatever
                    // unit code was saved, independent of the Unidade table.
                    b.Property<string>("Unidade")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.HasKey("Id");

                    b.HasIndex("CompraId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("CompraProduto");
                });

            // Maps a supplier's own product code to a Produto, along with the FracaoVenda value
            // stored for that mapping.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("CodigoProdutoFornecedor")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<Guid>("FornecedorId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("FracaoVenda")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("ProdutoId");

                    // This composite index is unique. One supplier cannot register the same code
                    // twice, but two suppliers may both use a code such as "A10" for different
                    // products. Because FornecedorId is its leading column, it also serves lookups
                    // by supplier alone, so no separate index on FornecedorId is declared.
                    b.HasIndex("FornecedorId", "CodigoProdutoFornecedor")
                        .IsUnique();

                    b.ToTable("CompraProdutoFornecedorCodigo");
                });

            // Allocates a purchased line to tanks with a Quantidade each. Nothing checks that the
            // allocations add up to the line's Quantidade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("CompraProdutoId")
                        .HasColumnType("uuid");

                    // Unconstrained numeric, so zero or negative amounts are accepted.
                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("CompraProdutoId");

                    b.HasIndex("TanqueId");

                    b.ToTable("CompraProdutoTanque");
                });

            // Transport data for a purchase. CompraId is both the key and the foreign key, so a
            // purchase has at most one transport row.
            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    b.Property<Guid>("CompraId")
                        .HasColumnType("uuid");

                    b.Property<string>("Motorista")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("NumeroConhecimento")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    // Required and at most 8 characters. Motorista and Veiculo are required too,
                    // so the row cannot be inserted with any of them null.
                    b.Property<string>("Placa")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<string>("Veiculo")
                        .IsRequired()
                        .HasColumnType("character varying(90)")
                        .HasMaxLength(90);

                    b.HasKey("CompraId");

                    b.ToTable("CompraTransporte");
                });

            // A fiscal document header. It references Empresa, FiscalNatureza, Lancamento and
            // Pessoa, all with cascade, and has an owned CPF/CNPJ stored in its own Documento
            // column.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaUf")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<int>("CodigoChave")
                        .HasColumnType("integer");

                    b.Property<int>("Consumidor")
                        .HasColumnType("integer");

                    b.Property<DateTime>("DataNota")
                        .HasColumnType("timestamp without time zone");

                    // Nullable, unlike DataNota, so a document can be saved before an exit date
                    // exists.
                    b.Property<DateTime?>("DataSaida")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("FiscalNaturezaId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("ModalidadeFrete")
                        .HasColumnType("integer");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    // Number and series are integers, and no unique index spans Modelo, Serie and
                    // NumeroNota in this model.
                    b.Property<int>("NumeroNota")
                        .HasColumnType("integer");

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.Property<int>("PresencaConsumidor")
                        .HasColumnType("integer");

                    b.Property<int>("Serie")
                        .HasColumnType("integer");

                    b.Property<int>("Situacao")
                        .HasColumnType("integer");

                    b.Property<int>("TipoEmissao")
                        .HasColumnType("integer");

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFCP")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFrete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    // TotalNota and the other totals are stored values. The database does not sum
                    // the FiscalProduto rows to check them.
                    b.Property<decimal>("TotalNota")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalOutros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProduto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalServico")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FiscalNaturezaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Fiscal");
                });

            // An interstate rate table keyed by the ordered pair of origin and destination state
            // codes.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalAliquota", b =>
                {
                    b.Property<string>("UfOrigem")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("UfDestino")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<decimal>("Aliquota")
                        .HasColumnType("numeric");

                    b.Property<bool>("Conveniado")
                        .HasColumnType("boolean");

                    b.Property<bool>("GNRE")
                        .HasColumnType("boolean");

                    b.Property<decimal>("ReducaoRevendedor")
                        .HasColumnType("numeric");

                    // Composite key, so each ordered pair exists once. A row for SP to RJ and a
                    // row for RJ to SP are distinct, and both codes are NOT NULL as key parts.
                    b.HasKey("UfOrigem", "UfDestino");

                    b.ToTable("FiscalAliquota");
                });

            // An access key record for a Fiscal. There are many per Fiscal with no uniqueness on
            // ChaveAcesso, so repeated attempts for one document can each leave a row.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Required and limited to 44 characters, the same length used by
                    // BackupArquivoXml's key. No relationship links the two tables.
                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    b.Property<DateTime?>("DataAutorizacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("DigestValue")
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<int>("Lote")
                        .HasColumnType("integer");

                    b.Property<string>("LoteProtocolo")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Protocolo")
                        .HasColumnType("character varying(400)")
                        .HasMaxLength(400);

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalChaveAcesso");
                });

            // A fiscal event with a code, a sequence number, optional XML and its own Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("CodigoEvento")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    // Capped at 20000 characters. A longer XML string makes the database reject
                    // the whole save, since EF Core does not truncate.
                    b.Property<string>("ConteudoXml")
                        .HasColumnType("character varying(20000)")
                        .HasMaxLength(20000);

                    b.Property<DateTime>("Data")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("Sequencial")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalEvento");
                });

            // A number-range record with a required reason and XML. Nothing in the model checks
            // that NumeroInicial does not exceed NumeroFinal.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("Motivo")
                        .IsRequired()
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    // Plain integers, so the range from NumeroInicial to NumeroFinal is stored
                    // exactly as supplied.
                    b.Property<int>("NumeroFinal")
                        .HasColumnType("integer");

                    b.Property<int>("NumeroInicial")
                        .HasColumnType("integer");

                    b.Property<int>("Serie")
                        .HasColumnType("integer");

                    b.Property<string>("Xml")
                        .IsRequired()
                        .HasColumnType("character varying(20000)")
                        .HasMaxLength(20000);

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FiscalInutilizacao");
                });

            // Operation nature settings: calculation flags plus many CFOP columns. Fiscal and
            // CompraProduto rows both require it with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<bool>("CalculaIcms")
                        .HasColumnType("boolean");

                    b.Property<bool>("CalculaIpi")
                        .HasColumnType("boolean");

                    b.Property<bool>("CalculaPisCofins")
                        .HasColumnType("boolean");

                    b.Property<bool>("CalculaSt")
                        .HasColumnType("boolean");

                    // The four combustível CFOP columns are optional unbounded text, while the
                    // other CFOP columns are required varchar(4).
                    b.Property<string>("CfopCombustivelDE")
                        .HasColumnType("text");

                    b.Property<string>("CfopCombustivelDEFaturamentoDiferenteEntrega")
                        .HasColumnType("text");

                    b.Property<string>("CfopCombustivelFE")
                        .HasColumnType("text");

                    b.Property<string>("CfopCombustivelFEFaturamentoDiferenteEntrega")
                        .HasColumnType("text");

                    // Required, so each of these CFOP columns must hold a non-null string of at
                    // most four characters before a FiscalNatureza can be inserted.
                    b.Property<string>("CfopEcfDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopEcfFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopIsentoDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopIsentoFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopNaoTributadoDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopNaoTributadoFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopServicoDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopServicoFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopStDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopStFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPFDE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPFFE")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopTribPJFEComInsc")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("Cop")
                        .HasColumnType("text");

                    b.Property<int>("CstPisCofins")
                        .HasColumnType("integer");

                    b.Property<int>("Finalidade")
                        .HasColumnType("integer");

                    // Nullable link to a stock movement group. The relationship declared later is
                    // optional with no inverse collection.
                    b.Property<Guid?>("MovimentacaoEstoqueGrupoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Natureza")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.Property<bool>("PrecoCusto")
                        .HasColumnType("boolean");

                    b.Property<bool>("RelacionaNotaEcf")
                        .HasColumnType("boolean");

                    b.Property<int>("Tributo")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("MovimentacaoEstoqueGrupoId");

                    b.ToTable("FiscalNatureza");
                });

            // A payment line of a Fiscal, with amount, amount received and a sequence number.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<int>("FormaPagamento")
                        .HasColumnType("integer");

                    b.Property<decimal>("Recebido")
                        .HasColumnType("numeric");

                    // A byte stored as smallint, so sequence numbers range from 0 to 255. No
                    // uniqueness per Fiscal is enforced.
                    b.Property<byte>("Sequencia")
                        .HasColumnType("smallint");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalPagamento");
                });

            // Card details for a payment. FiscalPagamentoId is both the key and the foreign key,
            // so each payment has at most one card row.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    b.Property<Guid>("FiscalPagamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteId")
                        .HasColumnType("uuid");

                    b.Property<string>("NSU")
                        .HasColumnType("text");

                    b.Property<string>("NumeroAutorizacao")
                        .HasColumnType("text");

                    b.Property<int>("TipoIntegracao")
                        .HasColumnType("integer");

                    b.HasKey("FiscalPagamentoId");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("FiscalPagamentoCartao");
                });

            // Links a Fiscal to a Venda. It carries two separate references to Fiscal: FiscalId
            // for the many-side collection FiscalPedidos and the nullable FiscalId1 for a
            // one-to-one.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    // Nullable Guid that backs the one-to-one DocumentoFiscalPedido relationship
                    // declared later, which has no navigation on this side.
                    b.Property<Guid?>("FiscalId1")
                        .HasColumnType("uuid");

                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    // Unique, so at most one FiscalPedido can point to a given Fiscal through
                    // FiscalId1. PostgreSQL treats nulls as distinct in unique indexes, so any
                    // number of rows may leave it null.
                    b.HasIndex("FiscalId1")
                        .IsUnique();

                    b.HasIndex("VendaId");

                    b.ToTable("FiscalPedido");
                });

            // One item line of a fiscal document, with per-item tax rates, bases, totals and
            // tax-burden figures. It requires a Fiscal and a Produto, both with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaFCP")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaII")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsAproveitado")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsIss")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseCalculoIpi")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseII")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BaseIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("BasePisCofins")
                        .HasColumnType("numeric");

                    b.Property<string>("Cest")
                        .HasColumnType("character varying(7)")
                        .HasMaxLength(7);

                    b.Property<string>("Cfop")
                        .IsRequired()
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CodigoBarra")
                        .HasColumnType("character varying(14)")
                        .HasMaxLength(14);

                    b.Property<decimal>("CreditoIcmsAproveitado")
                        .HasColumnType("numeric");

                    b.Property<string>("CstIcms")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    // Held as an integer here, while CompraProduto.CstPisCofins and
                    // VendaItem.PisCofinsCst are strings. A code such as 01 is stored as 1 in this
                    // table and as the text "01" in those.
                    b.Property<int>("CstPisCofins")
                        .HasColumnType("integer")
                        .HasMaxLength(2);

                    b.Property<DateTime?>("DataFabricacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime?>("DataValidade")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Desconto")
                        .HasColumnType("numeric");

                    b.Property<string>("Descricao")
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Frete")
                        .HasColumnType("numeric");

                    b.Property<decimal>("IvaSt")
                        .HasColumnType("numeric");

                    b.Property<string>("Lote")
                        .HasColumnType("character varying(60)")
                        .HasMaxLength(60);

                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<int>("OrigemMercadoria")
                        .HasColumnType("integer");

                    b.Property<decimal>("Outros")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoBaseCalculoIcms")
                        .HasColumnType("numeric");

                    // An int sequence with no unique index per Fiscal, so item order is whatever
                    // the application writes.
                    b.Property<int>("Sequencia")
                        .HasColumnType("integer");

                    b.Property<decimal>("TotalBruto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalCofins")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalFCP")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalII")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsIss")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalIpi")
                        .HasColumnType("numeric");

                    // TotalLiquido and TotalBruto are stored. The database does not derive one
                    // from the other or from Preco and Quantidade.
                    b.Property<decimal>("TotalLiquido")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalPis")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TributosEstadual")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TributosFederal")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TributosMunicipal")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("FiscalProduto");
                });

            // A reference from a Fiscal to a coupon by ECF number and COO. There are many per
            // Fiscal, with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("Coo")
                        .HasColumnType("integer");

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.Property<int>("NumeroEcf")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaCupom");
                });

            // A referenced access key for a Fiscal. It is required and 44 characters, many per
            // Fiscal, with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("ChaveAcesso")
                        .IsRequired()
                        .HasColumnType("character varying(44)")
                        .HasMaxLength(44);

                    b.Property<Guid>("FiscalId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FiscalId");

                    b.ToTable("FiscalReferenciaNFe");
                });

            // A web service address table with no relationships and no index beyond its key.
            // Lookups by Uf, Modelo, Ambiente or FormaEnvio scan the table.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalUrl", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("Ambiente")
                        .HasColumnType("integer");

                    b.Property<int>("FormaEnvio")
                        .HasColumnType("integer");

                    b.Property<string>("Modelo")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("Uf")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("UrlDanfe")
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    // Six endpoint columns are required and two are optional, each capped at 600
                    // characters.
                    b.Property<string>("UrlNfeAutorizacao")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeConsulta")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeInutilizacao")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeRecepcaoEvento")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeRetAutorizacao")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlNfeStatusServico")
                        .IsRequired()
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.Property<string>("UrlQrcode")
                        .HasColumnType("character varying(600)")
                        .HasMaxLength(600);

                    b.HasKey("Id");

                    b.ToTable("FiscalUrl");
                });

            // Header of an imported tax-rate table, with required key, source, state and version
            // strings.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Chave")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<DateTime>("DataValidade")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Fonte")
                        .IsRequired()
                        .HasColumnType("character varying(60)")
                        .HasMaxLength(60);

                    b.Property<string>("Uf")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("Versao")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("IBPTax");
                });

            // One NCM's rates under an IBPTax header, with cascade from the header.
            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    // ValueGeneratedOnAdd, so EF Core creates the Guid client-side when it is left
                    // empty. Bulk imports can therefore skip assigning ids.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaEstadual")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaFederalImportado")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaFederalNacional")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaMunicipal")
                        .HasColumnType("numeric");

                    b.Property<Guid>("IBPTaxId")
                        .HasColumnType("uuid");

                    // Up to 10 characters, wider than Produto.Ncm's 8. No relationship ties the
                    // two, so matching is done by value.
                    b.Property<string>("NCM")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.HasIndex("IBPTaxId");

                    b.ToTable("IBPTaxNcm");
                });

            // A daily sheet in an LMC book, with date, page number, opening and closing flags,
            // prices and sales total.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.Lmc", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataMovimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<bool>("Fechamento")
                        .HasColumnType("boolean");

                    // A plain integer with no unique index per LmcLivro, so page numbers are not
                    // guarded by the database.
                    b.Property<int>("Folha")
                        .HasColumnType("integer");

                    b.Property<bool>("Inicial")
                        .HasColumnType("boolean");

                    b.Property<Guid>("LmcLivroId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<decimal>("PrecoPrazo")
                        .HasColumnType("numeric");

                    b.Property<decimal>("PrecoVista")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalVenda")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("LmcLivroId");

                    b.ToTable("Lmc");
                });

            // A join between purchases and LMC sheets with no surrogate key.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcEntrada", b =>
                {
                    b.Property<Guid>("CompraId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LmcId")
                        .HasColumnType("uuid");

                    // The composite key makes each Compra and Lmc pair unique. Its leading column
                    // also serves lookups by CompraId, so only LmcId gets an extra index.
                    b.HasKey("CompraId", "LmcId");

                    b.HasIndex("LmcId");

                    b.ToTable("LmcEntrada");
                });

            // A per-nozzle, per-tank reading on an LMC sheet. It requires a Bico, an Lmc and a
            // Tanque, each with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLeitura", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Afericao")
                        .HasColumnType("numeric");

                    b.Property<Guid>("BicoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Leitura")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Litros")
                        .HasColumnType("numeric");

                    b.Property<Guid>("LmcId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("BicoId");

                    b.HasIndex("LmcId");

                    b.HasIndex("TanqueId");

                    b.ToTable("LmcLeitura");
                });

            // An LMC book per company and product, with capacity, number and periodicity.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLivro", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Capacidade")
                        .HasColumnType("numeric");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<int>("NumeroLivro")
                        .HasColumnType("integer");

                    b.Property<int>("Periodicidade")
                        .HasColumnType("integer");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("LmcLivro");
                });

            // Opening and closing stock of a tank on an LMC sheet. It is many per Lmc, with no
            // uniqueness per Tanque.
            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcTanqueEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal>("EstoqueFinal")
                        .HasColumnType("numeric");

                    b.Property<decimal>("EstoqueInicial")
                        .HasColumnType("numeric");

                    b.Property<Guid>("LmcId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("TanqueId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("LmcId");

                    b.HasIndex("TanqueId");

                    b.ToTable("LmcTanqueEstoque");
                });

            // A batch sent to an external tax service, with counts sent and returned, tied to a
            // Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvio", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("QuantidadeEnvio")
                        .HasColumnType("integer");

                    b.Property<int>("QuantidadeRetorno")
                        .HasColumnType("integer");

                    b.Property<int>("TransacaoWebService")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("ImendesEnvio");
                });

            // One product inside an ImendesEnvio batch. It requires both the batch and the
            // Produto, with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ImendesEnvioId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("ImendesEnvioId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ImendesEnvioProduto");
                });

            // The service's answer for one batch product, keyed by ImendesEnvioProdutoId.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProdutoRetorno", b =>
                {
                    // Key and foreign key at once, so each batch product has at most one answer
                    // row.
                    b.Property<Guid>("ImendesEnvioProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("AliquotaIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsPDV")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<decimal>("AliquotaIpi")
                        .HasColumnType("numeric");

                    b.Property<string>("Cest")
                        .HasColumnType("character varying(7)")
                        .HasMaxLength(7);

                    b.Property<string>("CfopCompra")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CfopVenda")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("CodigoAnp")
                        .HasColumnType("character varying(9)")
                        .HasMaxLength(9);

                    b.Property<string>("Csosn")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("Cst")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<string>("CstIpi")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("CstPisCofinsEntrada")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<string>("CstPisCofinsSaida")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    // ModBc is a required byte, while ModBcSt below is nullable. An answer without
                    // an ST mode stores null there, but always stores some ModBc value.
                    b.Property<byte>("ModBc")
                        .HasColumnType("smallint");

                    b.Property<byte?>("ModBcSt")
                        .HasColumnType("smallint");

                    b.Property<decimal>("Mvast")
                        .HasColumnType("numeric");

                    b.Property<string>("Ncm")
                        .IsRequired()
                        .HasColumnType("character varying(8)")
                        .HasMaxLength(8);

                    b.Property<decimal>("PautaSt")
                        .HasColumnType("numeric");

                    b.Property<string>("PisCofinsNatureza")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<decimal>("ReducaoIcms")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ReducaoIcmsSt")
                        .HasColumnType("numeric");

                    b.Property<string>("SimbPdv")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.HasKey("ImendesEnvioProdutoId");

                    b.ToTable("ImendesEnvioProdutoRetorno");
                });

            // Per-company sync status, keyed by EmpresaId.
            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesStatus", b =>
                {
                    // Key and foreign key to Empresa, so each company has at most one status row.
                    // The byte key must be set to an existing Empresa.Id.
                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<DateTime?>("DataPendente")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataUltimoEnvio")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("QuantidadePendenteCodigoBarra")
                        .HasColumnType("integer");

                    b.Property<int>("QuantidadePendenteCodigoInterno")
                        .HasColumnType("integer");

                    b.HasKey("EmpresaId");

                    b.ToTable("ImendesStatus");
                });

            // The central entry record. A large share of the tables below carry a required
            // LancamentoId with cascade, so deleting a Lancamento removes its sales, purchases,
            // fiscal documents, financial entries, comandas, stock moves and the rows cascading
            // from those.
            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataLancamento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("UsuarioId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    // DataLancamento is the only non-key column with an index in this model, so
                    // filters and ordering by entry date can use it.
                    b.HasIndex("DataLancamento");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("UsuarioId");

                    b.ToTable("Lancamento");
                });

            // A stock movement header, tied to a Lancamento and a required
            // MovimentacaoEstoqueGrupo, both with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("MovimentacaoGrupoId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .HasColumnType("character varying(5000)")
                        .HasMaxLength(5000);

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("MovimentacaoGrupoId");

                    b.ToTable("MovimentacaoEstoque");
                });

            // A movement group. Deleting it cascades to its MovimentacaoEstoque rows.
            // FiscalNatureza also points here, but optionally and without cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.ToTable("MovimentacaoEstoqueGrupo");
                });

            // A product line of a stock movement, with price, quantity and total stored as given.
            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoProduto", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("MovimentacaoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Total")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("MovimentacaoId");

                    b.HasIndex("ProdutoId");

                    // The table name is MovimentacaoEstoqueProduto, which differs from the entity
                    // name. Raw SQL must use the table name.
                    b.ToTable("MovimentacaoEstoqueProduto");
                });

            // A tab or order slip identified by a required string of up to 100 characters and tied
            // to a Lancamento.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Identificacao")
                        .IsRequired()
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("LancamentoId");

                    b.ToTable("Comanda");
                });

            // Current items on a Comanda. It requires a Comanda and a Produto, both with cascade.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ComandaId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("ProdutoId");

                    b.ToTable("ComandaItem");
                });

            // An operation applied to a Comanda, with its own Lancamento and an integer code in
            // Operacao.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ComandaId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<int>("Operacao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("ComandaId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("ComandaOperacao");
                });

            // Items moved by one ComandaOperacao.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ComandaOperacaoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ComandaOperacaoId");

                    b.HasIndex("ProdutoId");

                    // The table name is spelled ComandaOperacaItem, so raw SQL must use exactly
                    // that spelling.
                    b.ToTable("ComandaOperacaItem");
                });

            // A sale header: customer, optional Financeiro, employee, Lancamento, totals and an
            // owned CPF/CNPJ stored in the Documento column.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Required and cascading from Cliente, so every sale needs a customer row, and
                    // deleting that customer deletes the sale.
                    b.Property<Guid>("ClienteId")
                        .HasColumnType("uuid");

                    b.Property<string>("Cupom")
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    // Nullable, so a sale may be saved before any Financeiro exists. That
                    // relationship does not cascade.
                    b.Property<Guid?>("FinanceiroId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FuncionarioId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    // The database default is 0. For inserts through EF Core this matches the CLR
                    // default, so behaviour is the same either way. Rows inserted by SQL without
                    // this column still get 0 instead of violating NOT NULL.
                    b.Property<decimal>("TotalAcrescimo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(0m);

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    // TotalLiquido is stored. The database does not check it against
                    // TotalProdutos, TotalDesconto and TotalAcrescimo; for example, 100 - 10 + 5 =
                    // 95 is only true if the application writes 95.
                    b.Property<decimal>("TotalLiquido")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalProdutos")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ClienteId");

                    b.HasIndex("FinanceiroId");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("Venda");
                });

            // One item of a Venda. It has a required product and sale, both with cascade, and an
            // optional employee.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Default 0 like the other decimal defaults here, so an item saved without a
                    // rate stores 0.
                    b.Property<decimal>("AliquotaIcms")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(0m);

                    b.Property<Guid?>("FuncionarioId")
                        .HasColumnType("uuid");

                    // A required two-character string. The same code is an integer in
                    // FiscalProduto.CstPisCofins, so "01" here corresponds to 1 there.
                    b.Property<string>("PisCofinsCst")
                        .IsRequired()
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    b.Property<decimal>("Preco")
                        .HasColumnType("numeric");

                    b.Property<Guid>("ProdutoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Quantidade")
                        .HasColumnType("numeric");

                    // Same default behaviour as Venda.TotalAcrescimo: 0 whether or not EF Core
                    // sends the value.
                    b.Property<decimal>("TotalAcrescimo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("numeric")
                        .HasDefaultValue(0m);

                    b.Property<decimal>("TotalBruto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalDesconto")
                        .HasColumnType("numeric");

                    b.Property<decimal>("TotalLiquido")
                        .HasColumnType("numeric");

                    // Int default 1. An item whose Tributo is still 0 at insert is stored as 1, so
                    // 0 cannot be saved on insert.
                    b.Property<int>("Tributo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FuncionarioId");

                    b.HasIndex("ProdutoId");

                    b.HasIndex("VendaId");

                    b.ToTable("VendaItem");
                });

            // Ties a sale item to the fuel dispense it billed.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    // Key and foreign key to VendaItem, so an item links at most one dispense.
                    // FilaAbastecimentoId is not unique, so several items may point to the same
                    // dispense.
                    b.Property<Guid>("VendaItemId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FilaAbastecimentoId")
                        .HasColumnType("uuid");

                    b.HasKey("VendaItemId");

                    b.HasIndex("FilaAbastecimentoId");

                    b.ToTable("VendaItemAbastecimento");
                });

            // Vehicle data for a sale, keyed by VendaId, so each sale has at most one row.
            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    b.Property<Guid>("VendaId")
                        .HasColumnType("uuid");

                    b.Property<string>("Inventario")
                        .HasColumnType("text");

                    // A C# long maps to bigint, so odometer values beyond the Int32 range fit.
                    b.Property<long>("Km")
                        .HasColumnType("bigint");

                    b.Property<string>("Motorista")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    // Unbounded text and nullable, while CompraTransporte.Placa is required and
                    // limited to 8 characters.
                    b.Property<string>("Placa")
                        .HasColumnType("text");

                    b.Property<string>("Veiculo")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.HasKey("VendaId");

                    b.ToTable("VendaVeiculo");
                });

            // A card acquirer per company, linked to a Fornecedor, with optional network name and
            // identification.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<Guid>("FornecedorId")
                        .HasColumnType("uuid");

                    b.Property<string>("Identificacao")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("NomeRede")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("FornecedorId");

                    b.ToTable("Adquirente");
                });

            // Links an acquirer to a card brand. Its Guid key is ValueGeneratedOnAdd, so EF Core
            // fills it when left empty.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteId")
                        .HasColumnType("uuid");

                    b.Property<byte>("CartaoBandeiraId")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.HasIndex("CartaoBandeiraId");

                    b.ToTable("AdquirenteBandeira");
                });

            // Commission plans per acquirer brand, by card type and installment count.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteBandeiraId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Comissao")
                        .HasColumnType("numeric");

                    // A byte, so installment counts range from 0 to 255.
                    b.Property<byte>("Parcelas")
                        .HasColumnType("smallint");

                    b.Property<int>("TipoCartao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteBandeiraId");

                    b.ToTable("AdquirenteBandeiraPlano");
                });

            // A payment device or channel of an acquirer, with a serial number and integration
            // type.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteId")
                        .HasColumnType("uuid");

                    // As with Compra.AtualizaEstoque, a database default of true on a bool means a
                    // new row saved with Ativo = false is stored as true. False only sticks
                    // through a later update.
                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    // Required and limited to 10 characters, a narrower limit than most
                    // description columns in this model.
                    b.Property<string>("Descricao")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<string>("NumeroSerie")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<int>("TipoIntegracao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteId");

                    b.ToTable("AdquirenteMeio");
                });

            // A card brand keyed by a byte with no value generation, so ids from 0 to 255 are
            // assigned explicitly.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", b =>
                {
                    // FinanceiroValorCartao.CartaoBandeiraId and
                    // AdquirenteBandeira.CartaoBandeiraId are bytes matching this key type.
                    b.Property<byte>("Id")
                        .HasColumnType("smallint");

                    b.Property<int>("CodigoBandeiraNota")
                        .HasColumnType("integer");

                    b.Property<string>("CodigoConciliador")
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<string>("NomeBandeira")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("CartaoBandeira");
                });

            // A hierarchical chart of account groups. Each row may point to a parent ContaGrupo
            // through ContaGrupoPaiId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Bool default true. Inserting with Ativo = false through EF Core yields true,
                    // because false equals the CLR default and the column is omitted.
                    b.Property<bool>("Ativo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    b.Property<string>("ContaContabil")
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    // Nullable, so root groups have no parent. Nivel and Ordem are plain integers
                    // that the database does not derive from the hierarchy.
                    b.Property<Guid?>("ContaGrupoPaiId")
                        .HasColumnType("uuid");

                    b.Property<int>("Nivel")
                        .HasColumnType("integer");

                    b.Property<string>("NomeGrupo")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<int>("Ordem")
                        .HasColumnType("integer");

                    b.Property<int>("TipoContabil")
                        .HasColumnType("integer");

                    b.Property<int>("TipoGrupo")
                        .HasColumnType("integer");

                    // Required and exactly at most one character. A longer string is rejected by
                    // the database on save.
                    b.Property<string>("TipoOperacao")
                        .IsRequired()
                        .HasColumnType("character varying(1)")
                        .HasMaxLength(1);

                    b.Property<bool>("VisualizaMovimento")
                        .HasColumnType("boolean");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoPaiId");

                    b.ToTable("ContaGrupo");
                });

            // A financial entry header per company, Lancamento and Pessoa, with its value lines in
            // FinanceiroValor.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("Conta")
                        .HasColumnType("integer");

                    b.Property<DateTime>("DataLancamento")
                        .HasColumnType("timestamp without time zone");

                    // Required, at most 10 characters, and not unique, so several entries may
                    // share a Documento value.
                    b.Property<string>("Documento")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    // The default is false, which equals the CLR default for bool. Inserts through
                    // EF Core behave exactly as without it.
                    b.Property<bool>("Eliminado")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false);

                    b.Property<byte>("EmpresaId")
                        .HasColumnType("smallint");

                    b.Property<string>("Historico")
                        .IsRequired()
                        .HasColumnType("character varying(200)")
                        .HasMaxLength(200);

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("PessoaId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("EmpresaId");

                    b.HasIndex("LancamentoId");

                    b.HasIndex("PessoaId");

                    b.ToTable("Financeiro");
                });

            // A value line of a Financeiro, with due date, amount, balance and account group.
            // Cheque, card, duplicate, interest, history and note details hang off it.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<int>("ContaEspecie")
                        .HasColumnType("integer");

                    b.Property<Guid>("ContaGrupoId")
                        .HasColumnType("uuid");

                    // A byte in a smallint column with no relationship declared, so no foreign key
                    // constrains its value.
                    b.Property<byte>("ContaId")
                        .HasColumnType("smallint");

                    b.Property<DateTime>("DataVencimento")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid>("FinanceiroId")
                        .HasColumnType("uuid");

                    // Required and at most 5 characters. Numero is a string, so "1" and "01" are
                    // distinct values.
                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasColumnType("character varying(5)")
                        .HasMaxLength(5);

                    b.Property<decimal>("Saldo")
                        .HasColumnType("numeric");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    // Int default 1, so a line inserted with ValorEspecie still 0 is stored as 1.
                    b.Property<int>("ValorEspecie")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(1);

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroId");

                    b.ToTable("FinanceiroValor");
                });

            // A change record for a value line, keyed by LancamentoId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    // Being the key, LancamentoId allows at most one FinanceiroValorAlteracao per
                    // Lancamento, even though Lancamento declares a collection of them.
                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("ValorAnterior")
                        .HasColumnType("numeric");

                    b.Property<decimal>("ValorAtual")
                        .HasColumnType("numeric");

                    b.HasKey("LancamentoId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorAlteracao");
                });

            // A card transaction behind a value line, with brand, device, NSU, authorization code
            // and installment text. Its Guid key is ValueGeneratedOnAdd.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<Guid>("AdquirenteMeioId")
                        .HasColumnType("uuid");

                    b.Property<byte>("CartaoBandeiraId")
                        .HasColumnType("smallint");

                    b.Property<string>("CodigoAutorizacao")
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    b.Property<DateTime>("DataTransacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    // IdFila and Nsu are required strings. Neither is unique, so repeated NSUs are
                    // stored as separate rows.
                    b.Property<string>("IdFila")
                        .IsRequired()
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Nsu")
                        .IsRequired()
                        .HasColumnType("character varying(15)")
                        .HasMaxLength(15);

                    // A byte ordering field with no uniqueness per FinanceiroValor.
                    b.Property<byte>("Ordem")
                        .HasColumnType("smallint");

                    b.Property<string>("Parcela")
                        .IsRequired()
                        .HasColumnType("character varying(5)")
                        .HasMaxLength(5);

                    b.Property<bool>("Tef")
                        .HasColumnType("boolean");

                    b.Property<int>("TipoCartao")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("AdquirenteMeioId");

                    b.HasIndex("CartaoBandeiraId");

                    b.HasIndex("FinanceiroValorId");

                    b.ToTable("FinanceiroValorCartao");
                });

            // Cheque data for a value line, with bank, number, issuer, status and an owned
            // CPF/CNPJ.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    // Key and foreign key to FinanceiroValor, so a value line has at most one
                    // cheque row.
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<string>("Banco")
                        .IsRequired()
                        .HasColumnType("character varying(3)")
                        .HasMaxLength(3);

                    b.Property<Guid>("CaixaAberturaId")
                        .HasColumnType("uuid");

                    b.Property<bool>("Devolvido")
                        .HasColumnType("boolean");

                    b.Property<string>("Emitente")
                        .IsRequired()
                        .HasColumnType("character varying(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Numero")
                        .IsRequired()
                        .HasColumnType("character varying(10)")
                        .HasMaxLength(10);

                    b.Property<int>("Status")
                        .HasColumnType("integer");

                    b.HasKey("FinanceiroValorId");

                    b.HasIndex("CaixaAberturaId");

                    b.ToTable("FinanceiroValorCheque");
                });

            // A transfer record of a cheque, with its own Lancamento. There are many per cheque.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FinanceiroValorChequeId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("FinanceiroValorChequeId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorChequeTransferencia");
                });

            // A table holding only the key of a FinanceiroValor. The existence of the row is its
            // only content, and there is at most one per value line.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorDuplicata");
                });

            // A cash-flow posting of part of a value line to an account group, under a Lancamento.
            // There are many per value line.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<Guid>("ContaGrupoId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("LancamentoId")
                        .HasColumnType("uuid");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    b.HasKey("Id");

                    b.HasIndex("ContaGrupoId");

                    b.HasIndex("FinanceiroValorId");

                    b.HasIndex("LancamentoId");

                    b.ToTable("FinanceiroValorFluxo");
                });

            // History of a value line, keyed by FinanceiroValorId, so only one history row exists
            // per line.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataOperacao")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal>("Valor")
                        .HasColumnType("numeric");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorHistorico");
                });

            // One interest date per value line, keyed by FinanceiroValorId.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataJuro")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorJuro");
                });

            // One required note of up to 500 characters per value line.
            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    b.Property<Guid>("FinanceiroValorId")
                        .HasColumnType("uuid");

                    b.Property<string>("Observacao")
                        .IsRequired()
                        .HasColumnType("character varying(500)")
                        .HasMaxLength(500);

                    b.HasKey("FinanceiroValorId");

                    b.ToTable("FinanceiroValorObservacao");
                });

            // The second pass starts here. Each Entity call below revisits a type declared above
            // only to add its relationships and owned types, using the key properties already
            // declared.
            modelBuilder.Entity("DRAMEREL.Domain.BackupArquivo.Entities.BackupArquivoXml", b =>
                {
                    // Required with cascade, so deleting an Empresa deletes its archived XML rows.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("BackupArquivoXmls")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Cliente", b =>
                {
                    // A Pessoa can back many Cliente rows. Deleting the Pessoa cascades to them
                    // and onwards to their sales.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Clientes")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Empresa", b =>
                {
                    // Cascade from Pessoa to Empresa. Deleting a Pessoa that backs a company
                    // removes the Empresa and, through their cascades, its lancamentos, purchases,
                    // fiscal documents, stations, stocks and other company-keyed rows.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Empresas")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Email server settings owned by Empresa. They have no table of their own and
                    // are stored as extra columns in the Empresa row, sharing its key.
                    b.OwnsOne("DRAMEREL.Domain.Core.ValueObjects.ConfiguracaoServidorEmail", "ServidorEmail", b1 =>
                        {
                            // The owned type's key is the owner's byte Id. No separate id exists,
                            // and a settings object cannot move to another company.
                            b1.Property<byte>("EmpresaId")
                                .HasColumnType("smallint");

                            b1.Property<string>("Email")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            b1.Property<int>("Porta")
                                .HasColumnType("integer");

                            b1.Property<bool>("RequerConexaoSeguraSslTls")
                                .HasColumnType("boolean");

                            b1.Property<string>("Senha")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            b1.Property<string>("ServidorSmtp")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            b1.Property<string>("Usuario")
                                .HasColumnType("character varying(150)")
                                .HasMaxLength(150);

                            // The key equals the owner's key, which is what makes this a
                            // one-to-one share of the same row.
                            b1.HasKey("EmpresaId");

                            b1.ToTable("Empresa");

                            // The owner link uses the same EmpresaId column. Dropping or renaming
                            // it would break the table split.
                            b1.WithOwner()
                                .HasForeignKey("EmpresaId");
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fornecedores")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Funcionario", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Funcionarios")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Pessoa", b =>
                {
                    // Optional, with no delete behaviour given. The database neither cascades nor
                    // nulls the key, so deleting a referenced Cidade fails unless EF Core has
                    // already nulled CidadeId on tracked Pessoa rows.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cidade", "Cidade")
                        .WithMany("Pessoas")
                        .HasForeignKey("CidadeId");

                    // CPF/CNPJ value object owned by Pessoa and stored in the Pessoa table. The
                    // same owned type is reused by Fiscal, Venda and FinanceiroValorCheque, each
                    // in its own table.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("PessoaId")
                                .HasColumnType("uuid");

                            // An explicit column name of Documento, so the column is not prefixed
                            // with the navigation name, and the owner tables share one column
                            // naming.
                            b1.Property<string>("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("PessoaId");

                            b1.ToTable("Pessoa");

                            b1.WithOwner()
                                .HasForeignKey("PessoaId");
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Produto", b =>
                {
                    // Optional supplier with no cascade. Deleting a Fornecedor with products still
                    // pointing at it is blocked unless those keys are nulled first.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Produtos")
                        .HasForeignKey("FornecedorId");

                    // Cascade. Deleting a ProdutoGrupo deletes its products and, through the
                    // product cascades, their stock rows, purchase and fiscal lines, sale items,
                    // comanda items, LMC books, tanks and stock movement lines.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoGrupo", "ProdutoGrupo")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.ProdutoMarca", "ProdutoMarca")
                        .WithMany("Produtos")
                        .HasForeignKey("ProdutoMarcaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // A Unidade deletion also cascades to every product using that unit code.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Unidade", "Unidade")
                        .WithMany("Produtos")
                        .HasForeignKey("UnidadeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.ProdutoEstoque", b =>
                {
                    // Per-company stock rows go away with their Empresa.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estoques")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("Estoques")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Cadastros.Entities.Usuario", b =>
                {
                    // Cascade from Funcionario to Usuario. Through Lancamento.UsuarioId, removing
                    // an employee can remove every Lancamento recorded by that employee's users.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Usuarios")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", b =>
                {
                    // Opening to company: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Opening to employee: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Opening to Lancamento: required, cascade. It is listed under
                    // Lancamento.CaixaAberturas.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("CaixaAberturas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", b =>
                {
                    // One-to-one. The dependent type is named in HasForeignKey because in a
                    // one-to-one EF Core cannot tell from the navigation alone which side holds
                    // the key. Here the key CaixaAberturaId is the dependent.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithOne("CaixaFechamento")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // WithMany() without a name, so Lancamento has no collection navigation back
                    // to closings, although the foreign key and cascade still exist.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany()
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamentoLeitura", b =>
                {
                    // Deleting a Bico removes its closing readings.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Readings belong to a closing and are deleted with it, and so also with the
                    // opening above it.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFechamento", "CaixaFechamento")
                        .WithMany("CaixaFechamentoLeituras")
                        .HasForeignKey("CaixaFechamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", b =>
                {
                    // Many Financeiro links per opening, removed with the opening.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("CaixaFinanceiros")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // One-to-one from Financeiro. The key FinanceiroId lives on CaixaFinanceiro,
                    // so deleting the Financeiro removes the link row.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithOne("CaixaFinanceiro")
                        .HasForeignKey("DRAMEREL.Domain.CaixaDiario.Entities.CaixaFinanceiro", "FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Afericao", b =>
                {
                    // Calibrations hang off a fuel dispense and are deleted with it.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("Afericoes")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The foreign key LancamentoId is also this entity's primary key, so the
                    // Lancamento side, though declared as many, can hold only one row.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Afericoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bico", b =>
                {
                    // Bico to Bomba cascade. With Bomba to Tanque below, deleting a Tanque removes
                    // its pumps, their nozzles and their dispenses, in that order along the chain.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bomba", "Bomba")
                        .WithMany("Bicos")
                        .HasForeignKey("BombaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Bomba", b =>
                {
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("Bombas")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", b =>
                {
                    // Dispense to nozzle: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Dispense to company: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional employee on a dispense. With no cascade, deleting a Funcionario
                    // referenced here is blocked unless EF Core nulls the tracked keys.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("FilaAbastecimentos")
                        .HasForeignKey("FuncionarioId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.Tanque", b =>
                {
                    // WithMany() without a collection, so Empresa has no navigation to its tanks.
                    // The cascade still runs in the database.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Also one-way: Produto has no Tanques navigation, but deleting a product
                    // cascades to its tanks.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany()
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Combustivel.Entities.TanqueLeituraDiaria", b =>
                {
                    // Daily readings are removed with their tank.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("TanqueLeituraDiarias")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Configuracao.Entities.Estacao", b =>
                {
                    // Stations are removed with their company.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Estacoes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.Compra", b =>
                {
                    // Purchase to company: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Compras")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Purchase to Lancamento: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Compras")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Purchase to supplier Pessoa: required, cascade. Deleting that Pessoa removes
                    // its purchases along with their lines, transport, tank allocations and LMC
                    // entries.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Compras")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", b =>
                {
                    // Lines are owned by their purchase through cascade.
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("CompraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a FiscalNatureza cascades to every purchase line using it.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("FiscalNaturezaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a product cascades to purchase lines that reference it.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("CompraProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoFornecedorCodigo", b =>
                {
                    // Code mappings are removed with their supplier.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Code mappings are also removed with their product.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("CompraProdutoFornecedorCodigos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraProdutoTanque", b =>
                {
                    // Tank allocations are removed with their purchase line.
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.CompraProduto", "CompraProduto")
                        .WithMany("Tanques")
                        .HasForeignKey("CompraProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Tank allocations are also removed with their tank.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("CompraProdutoTanques")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", b =>
                {
                    // One-to-one. The key CompraId is on CompraTransporte, so deleting the Compra
                    // deletes its transport row.
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithOne("CompraTransporte")
                        .HasForeignKey("DRAMEREL.Domain.ControleCompra.Entities.CompraTransporte", "CompraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", b =>
                {
                    // Fiscal document to company: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Fiscais")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Fiscal document to nature: required, cascade.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", "FiscalNatureza")
                        .WithMany("Fiscais")
                        .HasForeignKey("FiscalNaturezaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Fiscal document to Lancamento: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Fiscais")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Fiscal document to recipient Pessoa: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Fiscais")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Owned CPF/CNPJ named Cpf on Fiscal, keyed by the owner's FiscalId and stored
                    // in Fiscal's Documento column.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            b1.Property<Guid>("FiscalId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("FiscalId");

                            b1.ToTable("Fiscal");

                            b1.WithOwner()
                                .HasForeignKey("FiscalId");
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalChaveAcesso", b =>
                {
                    // Access key rows are deleted with their Fiscal.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalChavesAcesso")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalEvento", b =>
                {
                    // Events are deleted with their Fiscal.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalEventos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Events also cascade from their own Lancamento, so an event row can be
                    // removed by either path.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalEventos")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalInutilizacao", b =>
                {
                    // A range record is removed with its Lancamento.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FiscalInutilizacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalNatureza", b =>
                {
                    // Optional and one-way. Deleting a MovimentacaoEstoqueGrupo does not delete
                    // natures; it is blocked while natures still reference it, unless EF Core
                    // nulls the tracked keys first.
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoEstoqueGrupo")
                        .WithMany()
                        .HasForeignKey("MovimentacaoEstoqueGrupoId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", b =>
                {
                    // Payments are deleted with their Fiscal, and through the one-to-one below, so
                    // are their card rows.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Pagamentos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", b =>
                {
                    // Deleting an Adquirente cascades to the card payment rows that name it.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("FiscalPagamentoCartoes")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // One-to-one keyed on FiscalPagamentoId, so the card row lives and dies with
                    // its payment.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamento", "FiscalPagamento")
                        .WithOne("FiscalPagamentoCartao")
                        .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPagamentoCartao", "FiscalPagamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", b =>
                {
                    // First link to Fiscal: required, many per Fiscal, cascade, listed as
                    // Fiscal.FiscalPedidos.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Second link to Fiscal with no navigation on this side (null). It is
                    // optional, uses FiscalId1 and declares no delete behaviour, so deleting the
                    // Fiscal does not remove rows through this path.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", null)
                        .WithOne("DocumentoFiscalPedido")
                        .HasForeignKey("DRAMEREL.Domain.ControleFiscal.Entities.FiscalPedido", "FiscalId1");

                    // Deleting a Venda cascades to its FiscalPedido rows.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("FiscalPedidos")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalProduto", b =>
                {
                    // Items are deleted with their Fiscal.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("Produtos")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Items are also deleted with their Produto.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("FiscalProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaCupom", b =>
                {
                    // Coupon references are deleted with their Fiscal.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasCupom")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.FiscalReferenciaNFe", b =>
                {
                    // NFe references are deleted with their Fiscal.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.Fiscal", "Fiscal")
                        .WithMany("ReferenciasNFe")
                        .HasForeignKey("FiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleFiscal.Entities.IBPTaxNcm", b =>
                {
                    // Removing an IBPTax header removes all its NCM rate rows, so importing a
                    // replacement table can drop the old header in one delete.
                    b.HasOne("DRAMEREL.Domain.ControleFiscal.Entities.IBPTax", "IBPTax")
                        .WithMany("IBPTaxNcms")
                        .HasForeignKey("IBPTaxId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.Lmc", b =>
                {
                    // The navigation here is named Livro, not LmcLivro. Sheets are deleted with
                    // their book.
                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.LmcLivro", "Livro")
                        .WithMany("Lmcs")
                        .HasForeignKey("LmcLivroId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcEntrada", b =>
                {
                    // Join rows are deleted when either the Compra or the Lmc sheet goes.
                    b.HasOne("DRAMEREL.Domain.ControleCompra.Entities.Compra", "Compra")
                        .WithMany("LmcEntradas")
                        .HasForeignKey("CompraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Join rows to Lmc: required, cascade.
                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.Lmc", "Lmc")
                        .WithMany("Entradas")
                        .HasForeignKey("LmcId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLeitura", b =>
                {
                    // LMC readings cascade from the nozzle.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Bico", "Bico")
                        .WithMany("LmcLeituras")
                        .HasForeignKey("BicoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // LMC readings cascade from the sheet.
                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.Lmc", "Lmc")
                        .WithMany("Leituras")
                        .HasForeignKey("LmcId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // LMC readings cascade from the tank. Deleting a Tanque reaches them directly
                    // and also through Bomba and Bico, and PostgreSQL deletes each row once.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("LmcLeituras")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcLivro", b =>
                {
                    // Books are removed with their company.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("LmcLivros")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Books are removed with their product, which then removes their sheets.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("LmcLivros")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.ControleLmc.Entities.LmcTanqueEstoque", b =>
                {
                    // Tank stock rows are removed with their sheet.
                    b.HasOne("DRAMEREL.Domain.ControleLmc.Entities.Lmc", "Lmc")
                        .WithMany("EstoqueTanques")
                        .HasForeignKey("LmcId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Tank stock rows are also removed with their tank.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.Tanque", "Tanque")
                        .WithMany("LmcTanqueEstoques")
                        .HasForeignKey("TanqueId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvio", b =>
                {
                    // A batch is removed with its Lancamento, cascading to its products and their
                    // answers.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("ImendesEnvios")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProduto", b =>
                {
                    // Batch products to batch: required, cascade.
                    b.HasOne("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvio", "ImendesEnvio")
                        .WithMany("ImendesEnvioProdutos")
                        .HasForeignKey("ImendesEnvioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Batch products to Produto: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ImendesEnvioProdutos")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProdutoRetorno", b =>
                {
                    // One-to-one on ImendesEnvioProdutoId. The answer row is removed with its
                    // batch product.
                    b.HasOne("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProduto", "ImendesEnvioProduto")
                        .WithOne("ImendesEnvioProdutoRetorno")
                        .HasForeignKey("DRAMEREL.Domain.GestorTributario.Entities.ImendesEnvioProdutoRetorno", "ImendesEnvioProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.GestorTributario.Entities.ImendesStatus", b =>
                {
                    // One-to-one from Empresa keyed on EmpresaId, so each company has at most one
                    // status row, and it is removed with the company.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithOne("ImendesStatus")
                        .HasForeignKey("DRAMEREL.Domain.GestorTributario.Entities.ImendesStatus", "EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Global.Entities.Lancamento", b =>
                {
                    // Cascade from Empresa to Lancamento. Together with the many Lancamento
                    // cascades, deleting a company removes its whole transaction history.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Lancamentos")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Lancamento to Usuario, required with cascade. Removing a user removes every
                    // Lancamento recorded under that user and, from there, the rows keyed by those
                    // entries.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Usuario", "Usuario")
                        .WithMany("Lancamentos")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", b =>
                {
                    // Stock movements go with their Lancamento.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("MovimentacoesEstoque")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Stock movements also go with their group.
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoqueGrupo", "MovimentacaoGrupo")
                        .WithMany("MovimentacoesEstoque")
                        .HasForeignKey("MovimentacaoGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoProduto", b =>
                {
                    // Lines are owned by their movement through cascade.
                    b.HasOne("DRAMEREL.Domain.Movimentacao.Entities.MovimentacaoEstoque", "Movimentacao")
                        .WithMany("Produtos")
                        .HasForeignKey("MovimentacaoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a Produto also removes its stock movement lines.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("MovimentacoesProduto")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Comanda", b =>
                {
                    // Comandas cascade from their Lancamento, which removes their items and
                    // operations.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Comandas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaItem", b =>
                {
                    // Comanda items go with their Comanda.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Comanda items go with their Produto.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", b =>
                {
                    // Operations go with their Comanda.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Comanda", "Comanda")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("ComandaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Operations go with their own Lancamento.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("ComandaOperacoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.ComandaOperacaoItem", b =>
                {
                    // Operation items go with their operation.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.ComandaOperacao", "ComandaOperacao")
                        .WithMany("Itens")
                        .HasForeignKey("ComandaOperacaoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Operation items go with their product.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("ComandaOperacaoItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.Venda", b =>
                {
                    // One-way: Cliente has no Vendas navigation, but the database still cascades,
                    // so deleting a customer deletes its sales.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Cliente", "Cliente")
                        .WithMany()
                        .HasForeignKey("ClienteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Optional and one-way to Financeiro. Deleting a Financeiro referenced by a
                    // sale is not cascaded and fails unless the tracked sales' keys are nulled
                    // first.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany()
                        .HasForeignKey("FinanceiroId");

                    // Cascade from Funcionario. Removing an employee removes the sales made under
                    // that employee.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("Vendas")
                        .HasForeignKey("FuncionarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Cascade from Lancamento to Venda, then on to VendaItem, VendaVeiculo and
                    // FiscalPedido.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Vendas")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Owned CPF/CNPJ on the sale, stored in Venda's own Documento column and keyed
                    // by VendaId.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "CpfCnpj", b1 =>
                        {
                            b1.Property<Guid>("VendaId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("VendaId");

                            b1.ToTable("Venda");

                            b1.WithOwner()
                                .HasForeignKey("VendaId");
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItem", b =>
                {
                    // Optional item-level employee with no cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Funcionario", "Funcionario")
                        .WithMany("VendaItens")
                        .HasForeignKey("FuncionarioId");

                    // Item to product: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Produto", "Produto")
                        .WithMany("VendaItens")
                        .HasForeignKey("ProdutoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Item to sale: required, cascade. Items go with their Venda.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithMany("VendaItens")
                        .HasForeignKey("VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", b =>
                {
                    // Dispense links are removed with their FilaAbastecimento.
                    b.HasOne("DRAMEREL.Domain.Combustivel.Entities.FilaAbastecimento", "FilaAbastecimento")
                        .WithMany("VendaItemAbastecimentos")
                        .HasForeignKey("FilaAbastecimentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // One-to-one on VendaItemId. The link row is removed with its sale item.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.VendaItem", "VendaItem")
                        .WithOne("VendaItemAbastecimento")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaItemAbastecimento", "VendaItemId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", b =>
                {
                    // One-to-one exposed on Venda as Veiculo. The row is removed with its sale.
                    b.HasOne("DRAMEREL.Domain.Pedido.Entities.Venda", "Venda")
                        .WithOne("Veiculo")
                        .HasForeignKey("DRAMEREL.Domain.Pedido.Entities.VendaVeiculo", "VendaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Adquirente", b =>
                {
                    // Acquirers go with their company.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany("Adquirentes")
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Acquirers also go with their supplier, cascading to brands, plans, devices
                    // and card payments.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Fornecedor", "Fornecedor")
                        .WithMany("Adquirentes")
                        .HasForeignKey("FornecedorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", b =>
                {
                    // Brand links go with their acquirer.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("Bandeiras")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Brand links go with their card brand.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("AdquirenteBandeiras")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeiraPlano", b =>
                {
                    // Plans go with their brand link.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteBandeira", "AdquirenteBandeira")
                        .WithMany("Planos")
                        .HasForeignKey("AdquirenteBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", b =>
                {
                    // Exposed on Adquirente as MeiosPagamento. Devices are removed with their
                    // acquirer, cascading to card value rows.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Adquirente", "Adquirente")
                        .WithMany("MeiosPagamento")
                        .HasForeignKey("AdquirenteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.ContaGrupo", b =>
                {
                    // Self-reference with no delete behaviour. A parent group with children cannot
                    // be deleted until the children's ContaGrupoPaiId is cleared or they are
                    // removed.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupoPai")
                        .WithMany("ContaGrupoFilhos")
                        .HasForeignKey("ContaGrupoPaiId");
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.Financeiro", b =>
                {
                    // One-way: Empresa has no Financeiros navigation, but deleting it cascades
                    // here.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Empresa", "Empresa")
                        .WithMany()
                        .HasForeignKey("EmpresaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Financeiro to Lancamento: required, cascade.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("Financeiros")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Financeiro to Pessoa: required, cascade. Removing a Pessoa removes its
                    // financial entries and all their value lines.
                    b.HasOne("DRAMEREL.Domain.Cadastros.Entities.Pessoa", "Pessoa")
                        .WithMany("Financeiros")
                        .HasForeignKey("PessoaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", b =>
                {
                    // Deleting a ContaGrupo cascades to its value lines.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Value lines go with their Financeiro, and from each line to its cheque,
                    // card, duplicate, interest, history, note, change and cash-flow rows.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.Financeiro", "Financeiro")
                        .WithMany("FinanceiroValores")
                        .HasForeignKey("FinanceiroId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorAlteracao", b =>
                {
                    // Change records go with their value line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Change records also go with their Lancamento, which is also their key.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorAlteracoes")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCartao", b =>
                {
                    // Card rows go with their acquirer device.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.AdquirenteMeio", "AdquirenteMeio")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("AdquirenteMeioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Card rows go with their card brand.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.CartaoBandeira", "CartaoBandeira")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("CartaoBandeiraId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Card rows go with their value line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorCartoes")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", b =>
                {
                    // Cheques cascade from the cash opening they were taken in.
                    b.HasOne("DRAMEREL.Domain.CaixaDiario.Entities.CaixaAbertura", "CaixaAbertura")
                        .WithMany("FinanceiroValorCheques")
                        .HasForeignKey("CaixaAberturaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // One-to-one on FinanceiroValorId. The cheque row is removed with its value
                    // line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorCheque")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Owned CPF/CNPJ named Cpf on the cheque, stored in FinanceiroValorCheque's
                    // Documento column.
                    b.OwnsOne("DRAMEREL.Domain.Cadastros.ValueObject.CPFCNPJ", "Cpf", b1 =>
                        {
                            // The owned key takes its name from the owner type plus the owner's
                            // key name, because the cheque's key is FinanceiroValorId rather than
                            // Id. It points to the same row.
                            b1.Property<Guid>("FinanceiroValorChequeFinanceiroValorId")
                                .HasColumnType("uuid");

                            b1.Property<string>("Documento")
                                .HasColumnType("character varying(14)")
                                .HasMaxLength(14)
                                .HasColumnName("Documento");

                            b1.HasKey("FinanceiroValorChequeFinanceiroValorId");

                            b1.ToTable("FinanceiroValorCheque");

                            b1.WithOwner()
                                .HasForeignKey("FinanceiroValorChequeFinanceiroValorId");
                        });
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorChequeTransferencia", b =>
                {
                    // Transfers are removed with their cheque.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValorCheque", "FinanceiroValorCheque")
                        .WithMany("FinanceiroValorChequeTransferencias")
                        .HasForeignKey("FinanceiroValorChequeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Transfers are also removed with their Lancamento.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorChequeTransferencias")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", b =>
                {
                    // One-to-one on FinanceiroValorId. The duplicate marker is removed with its
                    // value line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorDuplicata")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorDuplicata", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorFluxo", b =>
                {
                    // Cash-flow rows go with their account group.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.ContaGrupo", "ContaGrupo")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("ContaGrupoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Cash-flow rows go with their value line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Cash-flow rows go with their Lancamento. A row reachable by several cascade
                    // paths is deleted once by PostgreSQL.
                    b.HasOne("DRAMEREL.Domain.Global.Entities.Lancamento", "Lancamento")
                        .WithMany("FinanceiroValorFluxos")
                        .HasForeignKey("LancamentoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", b =>
                {
                    // One-to-one. The history row is removed with its value line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorHistorico")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorHistorico", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", b =>
                {
                    // One-to-one. The interest row is removed with its value line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("FinanceiroValorJuro")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorJuro", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", b =>
                {
                    // The navigation on FinanceiroValor is named Observacao, the same name as the
                    // note's string property. The row is removed with its value line.
                    b.HasOne("DRAMEREL.Domain.Valores.Entities.FinanceiroValor", "FinanceiroValor")
                        .WithOne("Observacao")
                        .HasForeignKey("DRAMEREL.Domain.Valores.Entities.FinanceiroValorObservacao", "FinanceiroValorId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
