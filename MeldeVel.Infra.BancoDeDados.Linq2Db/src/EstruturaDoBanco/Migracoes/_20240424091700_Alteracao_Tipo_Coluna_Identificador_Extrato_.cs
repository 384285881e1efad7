/*
 * Changes CodigoIdentificadorExtrato in the prefixed ExtratoProcessamentoLinha table to a nullable
 * string of length 50. On SQL Server it first drops any default constraint bound to that column,
 * because SQL Server refuses to alter a column that a default constraint depends on. The
 * FluentMigrator AlterColumn then runs on every provider.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20_24_04_24_09_17_00, "Alteração do Campo [CodigoIdentificadorExtrato] na Tabela ExtratoProcessamentoLinha para varchar")]
public class _20240424091700_Alteracao_Tipo_Coluna_Identificador_Extrato_ : Migration
{
    private readonly string _nomeDaTabela 
        = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");
    
    public override void Up()
    {
        var query = ObterQuerySql();
        
        // The script names dbo.IV_IB_ExtratoProcessamentoLinha literally rather than using
        // _nomeDaTabela. It does nothing when the column is missing or has no default.
        IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
            .Execute.Sql(query);

        Alter.Table(_nomeDaTabela)
            .AlterColumn("CodigoIdentificadorExtrato")
            .AsString(50)
            .Nullable();
    }

    /// <summary>
    /// Down is empty, so rolling back past this version leaves the column as a length-50 string.
    /// </summary>
    public override void Down()
    {
    }
    
    private string ObterQuerySql()
    {
        // The constraint name is read from sys.default_constraints and dropped through dynamic
        // EXEC, because ALTER TABLE cannot take a constraint name from a variable.
        return 
            @"IF EXISTS (
                        SELECT * 
                        FROM INFORMATION_SCHEMA.COLUMNS 
                        WHERE TABLE_NAME = 'IV_IB_ExtratoProcessamentoLinha' 
                        AND TABLE_SCHEMA = 'dbo' 
                        AND COLUMN_NAME = 'CodigoIdentificadorExtrato'
                    )
                    BEGIN
                        DECLARE @constraint_name NVARCHAR(200);
                        SELECT @constraint_name = name
                        FROM sys.default_constraints
                        WHERE parent_object_id = OBJECT_ID('IV_IB_ExtratoProcessamentoLinha') 
                        AND parent_column_id = COLUMNPROPERTY(OBJECT_ID('IV_IB_ExtratoProcessamentoLinha'), 'CodigoIdentificadorExtrato', 'ColumnId');

                        IF @constraint_name IS NOT NULL
                        BEGIN
                            EXEC('ALTER TABLE dbo.IV_IB_ExtratoProcessamentoLinha DROP CONSTRAINT ' + @constraint_name);
                        END
                    END";
    }
}
