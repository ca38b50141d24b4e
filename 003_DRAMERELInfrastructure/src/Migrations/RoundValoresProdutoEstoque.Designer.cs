using System;
using DRAMEREL.Infrastructure.Persistence.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace DRAMEREL.Infrastructure.Migrations
{
    public partial class RoundValoresProdutoEstoque
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            modelBuilder.Entity("DRAMEREL.Shared.Entities.AppSettings", b =>
                {
                    b.Property<Guid>("IDAppSettings")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("ID_APP_SETTINGS");

                    b.Property<string>("DATA")
                        .HasColumnType("text")
                        .HasColumnName("DATA");

                    b.Property<string>("DATA_CONTENT_CONTROL")
                        .HasColumnType("text")
                        .HasColumnName("DATA_CONTENT_CONTROL");

                    b.Property<string>("ERROR")
                        .HasColumnType("text")
                        .HasColumnName("ERROR");

                    b.Property<DateTime?>("EXECUTED_DATE")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("EXECUTED_DATE");

                    b.Property<string>("EXECUTION_TIME")
                        .HasColumnType("text")
                        .HasColumnName("EXECUTION_TIME");

                    b.Property<string>("FAILED_RECORDS_KEYS")
                        .HasColumnType("text")
                        .HasColumnName("FAILED_RECORDS_KEYS");

                    b.Property<int?>("FAILED_RECORDS_NUMBER")
                        .HasColumnType("integer")
                        .HasColumnName("FAILED_RECORDS_NUMBER");

                    b.Property<string>("PROVIDER")
                        .HasColumnType("text")
                        .HasColumnName("PROVIDER");

                    b.Property<string>("RESULTS")
                        .HasColumnType("text")
                        .HasColumnName("RESULTS");

                    b.Property<int?>("SUCCESS_RECORDS_NUMBER")
                        .HasColumnType("integer")
                        .HasColumnName("SUCCESS_RECORDS_NUMBER");

                    b.Property<Guid?>("TOKEN")
                        .HasColumnType("uuid")
                        .HasColumnName("TOKEN");

                    b.HasKey("IDAppSettings");

                    b.ToTable("APP_SETTINGS", (string)null);
                });

            modelBuilder.Entity("DRAMEREL.Shared.Entities.Packing", b =>
                {
                    b.Property<Guid>("IDPacking")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("ID_PACKING");

                    b.Property<DateTime>("CREATED_AT")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("CREATED_AT");

                    b.Property<decimal?>("CUBAGEM")
                        .HasColumnType("numeric")
                        .HasColumnName("CUBAGEM");

                    b.Property<DateTime?>("DELETED_AT")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("DELETED_AT");

                    b.Property<string>("DELETED_BY")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("DELETED_BY");

                    b.Property<DateTime?>("MODIFIED_AT")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("MODIFIED_AT");

                    b.Property<string>("MODIFIED_BY")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("MODIFIED_BY");

                    b.Property<string>("NAME")
                        .HasMaxLength(3)
                        .HasColumnType("character varying(3)")
                        .HasColumnName("NAME");

                    b.Property<bool>("STATUS")
                        .HasColumnType("boolean")
                        .HasColumnName("STATUS");

                    b.HasKey("IDPacking");

                    b.ToTable("PACKING", null, t =>
                        {
                            t.HasComment("Embalagem");
                        });
                });

            modelBuilder.Entity("DRAMEREL.Shared.Entities.ProductStock", b =>
                {
                    b.Property<Guid>("IDProduct")
                        .HasColumnType("uuid")
                        .HasColumnName("ID_PRODUCT");

                    b.Property<decimal?>("BUY_PRICE_LOCATION1")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION1");

                    b.Property<decimal?>("BUY_PRICE_LOCATION2")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION2");

                    b.Property<decimal?>("BUY_PRICE_LOCATION3")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION3");

                    b.Property<decimal?>("BUY_PRICE_LOCATION4")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION4");

                    b.Property<decimal?>("BUY_PRICE_LOCATION5")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION5");

                    b.Property<decimal?>("BUY_PRICE_LOCATION6")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION6");

                    b.Property<decimal?>("BUY_PRICE_LOCATION7")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION7");

                    b.Property<decimal?>("BUY_PRICE_LOCATION8")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION8");

                    b.Property<decimal?>("BUY_PRICE_LOCATION9")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("BUY_PRICE_LOCATION9");

                    b.Property<DateTime>("CREATED_AT")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("CREATED_AT");

                    b.Property<DateTime?>("DELETED_AT")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("DELETED_AT");

                    b.Property<string>("DELETED_BY")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("DELETED_BY");

                    b.Property<decimal?>("EXPENSE_LOCATION1")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION1");

                    b.Property<decimal?>("EXPENSE_LOCATION2")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION2");

                    b.Property<decimal?>("EXPENSE_LOCATION3")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION3");

                    b.Property<decimal?>("EXPENSE_LOCATION4")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION4");

                    b.Property<decimal?>("EXPENSE_LOCATION5")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION5");

                    b.Property<decimal?>("EXPENSE_LOCATION6")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION6");

                    b.Property<decimal?>("EXPENSE_LOCATION7")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION7");

                    b.Property<decimal?>("EXPENSE_LOCATION8")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION8");

                    b.Property<decimal?>("EXPENSE_LOCATION9")
                        .HasColumnType("numeric(20, 2)")
                        .HasColumnName("EXPENSE_LOCATION9");

                    b.Property<DateTime?>("MODIFIED_AT")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("MODIFIED_AT");

                    b.Property<string>("MODIFIED_BY")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("MODIFIED_BY");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION1")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION1");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION2")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION2");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION3")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION3");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION4")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION4");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION5")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION5");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION6")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION6");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION7")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION7");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION8")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION8");

                    b.Property<decimal?>("STATE_INVENTORY_LOCATION9")
                        .HasColumnType("numeric(10, 4)")
                        .HasColumnName("STATE_INVENTORY_LOCATION9");

                    b.HasKey("IDProduct");

                    b.ToTable("PRODUCT_STOCK", null, t =>
                        {
                            t.HasComment("Produto Estoque");
                        });
                });
#pragma warning restore 612, 618
        }
    }
}
