/*
 * Copies DocEntry from OVPM into the DDA table's NumeroBoleto wherever DocNum equals
 * CodigoDoContasAPagar; rows without a match keep their current value.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230313142159, "Preencher Campo [NumeroBoleto] na Tabela de DDA")]
    public class _20230313142159_Atualizacao_Campo_NumeroBoleto_Tabela_DDA : Migration
    {
        private readonly string _nomeDaTabelaDeDda = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("DDA");

        public override void Up()
        {
            var query = this.ObterQuery();
            // HANA quotes identifiers with double quotes, so every bracket becomes one:
            // [NumeroBoleto] turns into "NumeroBoleto".
            var queryFormatadaHANA = query.Replace("[", "\"").Replace("]", "\"");
            
            this.IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.Sql(queryFormatadaHANA);
            // Each block runs only on its matching processor, so neither target receives the
            // other's syntax.
            this.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.Sql(query);
        }

        private string ObterQuery()
        {
            return $"UPDATE dda SET dda.[NumeroBoleto] = CP.[DocEntry] \r\nFROM [OVPM] CP \r\nINNER JOIN [{this._nomeDaTabelaDeDda}] dda ON dda.[CodigoDoContasAPagar] = CP.[DocNum]";
        }

        public override void Down()
        {
        }
    }
}
