/*
 * Stores the object codes linked to each charging parameter, in a table whose name is set at
 * construction from the environment prefix. Reads filter by one or several parameter ids. After
 * loading, each row's ObjetoNome is filled by casting ObjetoCodigo to ObjetoDeDocumentoEnum and
 * looking up its name. Inserts and removals take lists and pass them to the base helpers as
 * arrays.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Common;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ParametrosCobranca
{
    public class TodosOsParametroCobrancaObjeto : Repositorio<ParametroCobrancaObjeto>, ITodosOsParametroCobrancaObjeto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "ParameterObjectCode";

        public TodosOsParametroCobrancaObjeto(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;

            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // ObjetoCodigoEnum and ObjetoNome are excluded from the mapping, so they are not read
            // from or written to any column. ObjetoNome only has a value after one of the ObterPor
            // methods fills it in.
            fluentMappingBuilder
                .Entity<ParametroCobrancaObjeto>()
                .HasTableName(_nomeDaTabela)

                .Ignore(p => p.ObjetoCodigoEnum)
                .Ignore(p => p.ObjetoNome)

                .Property(p => p.Id)
                .HasColumnName("ID")
                .IsPrimaryKey()
                .IsIdentity()

                .Property(p => p.ParametroId)
                .HasColumnName("ParameterID")

                .Property(p => p.ObjetoCodigo)
                .HasColumnName("ObjectCode");
        }

        /// <summary>
        /// The filter runs in the database. The name lookup then runs in memory over the returned
        /// list, so every row handed back already has ObjetoNome set.
        /// </summary>
        public List<ParametroCobrancaObjeto> ObterPor(int parametroId)
        {
            var parametrosObjetos = ObterPor(_bancoDeDadosAddon.BancoDeDados, p => p.ParametroId == parametroId);
            parametrosObjetos.ForEach(p => { p.ObjetoNome = TipoDeObjetosDoSapExtencao.ObterNome((ObjetoDeDocumentoEnum)p.ObjetoCodigo); });

            return parametrosObjetos;
        }

        /// <summary>
        /// This is the multi-parameter form. An empty parametrosIds matches nothing and yields an
        /// empty list, and the ForEach step then has nothing to fill.
        /// </summary>
        public List<ParametroCobrancaObjeto> ObterPor(List<int> parametrosIds)
        {
            var parametrosObjetos = ObterPor(_bancoDeDadosAddon.BancoDeDados, p => parametrosIds.Contains(p.ParametroId));
            parametrosObjetos.ForEach(p => { p.ObjetoNome = TipoDeObjetosDoSapExtencao.ObterNome((ObjetoDeDocumentoEnum)p.ObjetoCodigo); });

            return parametrosObjetos;
        }

        /// <summary>
        /// The list is copied into an array for the base Incluir overload, which receives all the
        /// objects in one call.
        /// </summary>
        public void Incluir(List<ParametroCobrancaObjeto> objetos)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, objetos.ToArray());
        }

        /// <summary>
        /// Removal takes the given objects as an array and passes them to the base Remover overload
        /// on the add-on database.
        /// </summary>
        public void Remover(List<ParametroCobrancaObjeto> objetos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, objetos.ToArray());
        }
    }
}
