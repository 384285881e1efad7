/*
 * Loads user-defined field values for a list of already loaded records with one raw SQL query, and
 * writes the values into the matching records. ComCamposDeUsuarios builds a WHERE clause from the
 * records' key properties through ObterClausulaWhere. It then reads each returned row, finds the
 * record whose key properties equal that row's key columns, and assigns the user field values to
 * it. ObterValordAPropriedade reads properties by reflection, falling back to the renamed name
 * from the templates in the static field, which ComCamposDeUsuarios sets on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LinqToDB.Data;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario
{
    public static class ExtencoesParaCampoDeUsuario
    {
        private static ITodasAsTemplateDeString _templateDeString;

        public static List<T> ComCamposDeUsuarios<T>(this List<T> registros, DataConnection db, string[] camposParaVincularParceiroComBusiness, string[] camposDeUsuario, ITodasAsTemplateDeString templateDeString, string tableName = null) where T : IComCampoDeUsuario
        {
            _templateDeString = templateDeString ?? throw new ArgumentNullException(nameof(templateDeString));

            var camposDeUsuarioExiste = !(camposDeUsuario == null || !camposDeUsuario.Any());
            var registrosExiste = !(registros == null || !registros.Any());
            // When there are no records or no user fields, the same list instance is returned
            // untouched and no query is run.
            if (!camposDeUsuarioExiste || !registrosExiste)
                return registros;

            var ed = db.MappingSchema.GetEntityDescriptor(typeof(T));
           
            // A supplied tableName is used exactly as given; only the mapped entity name is quoted
            // here.
            tableName = tableName ?? QuotedObject(ed.Name.Name);
         
            var camposChaveNoTipoQuoted = string.Join(",", camposParaVincularParceiroComBusiness.Select(QuotedObject));
            var camposDeUsuarioNoTipoQuoted = string.Join(",", camposDeUsuario.Select(QuotedObject));

            var clausulaWhere = ObterClausulaWhere(registros, camposParaVincularParceiroComBusiness, ed);
            
            var query = $"SELECT {camposChaveNoTipoQuoted}, {camposDeUsuarioNoTipoQuoted} FROM {tableName} WHERE {clausulaWhere}";

            // The returned list holds only records matched by a row, so records with no row in the
            // table are left out of the result.
            var resultado = db.Query<T>(x =>
            {
                var tabelasPai = registros;

                foreach (var campoChave in camposParaVincularParceiroComBusiness)
                {
                    var valorDoCampo = x[campoChave].ToString();
                    // Keys are matched on string forms, so an int property 1 matches a column
                    // value 1. The property is found through the mapped column whose ColumnName
                    // equals the key field.
                    tabelasPai = tabelasPai.Where(c => Equals(c.ObterValordAPropriedade(ed.Columns.FirstOrDefault(coluna => coluna.ColumnName == campoChave).MemberName).ToString(), valorDoCampo)).ToList();
                }

                // A row matching only a cross combination of the records' keys belongs to no
                // loaded record, so it is skipped.
                if (!tabelasPai.Any())
                    return default;

                foreach (var campoDeUsuario in camposDeUsuario)
                {
                    var valorDoCampoUsuario = x[campoDeUsuario];
                    tabelasPai.First().AtribirValorDoCampoDeUsuario(campoDeUsuario, valorDoCampoUsuario);
                }

                return tabelasPai.First();
            }, query).Where(registro => registro != null).ToList();

            return resultado;
        }

        private static string QuotedObject(string objectName)
            => $"\"{objectName}\"";

        /// <summary>
        /// Doubles single quotes, so O'Neil becomes 'O''Neil'; a null value yields ''.
        /// </summary>
        private static string QuotedValue(object value) => $"'{value?.ToString().Replace("'", "''")}'";

        /// <summary>
        /// Builds one IN list per key field and joins them with AND. For keys A and B over records
        /// (x,1) and (y,2) it yields "A" IN ('x', 'y') AND "B" IN ('1', '2').
        /// </summary>
        private static string ObterClausulaWhere<T>(List<T> registros, IEnumerable<string> nomeDosCampos, EntityDescriptor ed) where T : IComCampoDeUsuario
        {
            IEnumerable<string> listaClausulaWhereCamposChaves = nomeDosCampos.Select(x => QuotedObject(x) + " IN (" + ObterValorPeloNomeDoCampo(x, ed.Columns.FirstOrDefault(c => c.ColumnName == x).MemberName) + ")");

            string ObterValorPeloNomeDoCampo(string nomeDoCampo, string nomeDoMembro) => string.Join(", ", registros.Select(c => QuotedValue(c.ObterValordAPropriedade(nomeDoMembro))));

            return string.Join(" AND ", listaClausulaWhereCamposChaves);
        }

        public static object ObterValordAPropriedade<T>(this T registro, string campo) where T : IComCampoDeUsuario
        {
            var propertyInfo = registro.GetType().GetProperty(campo);
            
            if (propertyInfo == null)
            {
                var campoTroca = _templateDeString.ObterTrocarCampoAntigoParaNovo(campo);
                propertyInfo = registro.GetType().GetProperty(campoTroca);
            }

            // Returns null when neither the given nor the renamed name matches a property.
            var valor = propertyInfo?.GetValue(registro);

            return valor;
        }
    }
}
