/*
 * Builds LINQ to DB queries over the CRD7 table of partner tax data, for use within this
 * repository. Both queries are deferred IQueryable values tied to the passed connection, so
 * nothing runs until the caller enumerates them, and the connection must stay open until then.
 */
using System;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.Parceiros;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>,
        Dominio.CobrancaBancaria.DocumentosImpressao.ITodosOsDocumentoImpressao
    {
        
        /// <summary>
        /// Keeps only rows whose address code is empty once surrounding spaces are trimmed.
        /// </summary>
        private IQueryable<DadosFiscaisDoParceiro> ObterQueryDadosFicaisParceiro(DataConnection db)
        {
            var query = from parceiroDadosFicais in ObterTabela<DadosFiscaisDoParceiro>(db).TableName("CRD7")

                where string.IsNullOrEmpty(parceiroDadosFicais.CodigoDoEndereco.Trim())
                select parceiroDadosFicais;
            return query;

        }

        


        
         /// <summary>
         /// Reads the same table with no filter, so rows with any address code are returned.
         /// </summary>
         private IQueryable<DadosFiscaisDoParceiro> ObterQueryTodosDadosFicaisParceiro(DataConnection db)
         {
             var query = from parceiroDadosFicais in ObterTabela<DadosFiscaisDoParceiro>(db).TableName("CRD7")
                select parceiroDadosFicais;
             return query;

         }

    }
}
