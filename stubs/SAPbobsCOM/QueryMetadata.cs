// Stand-in for the DI API's query metadata objects (SAPbobsCOM QueryCategories, UserQueries, FormattedSearches): like
// the user-field metadata, they keep SAP's own tables on the company database: query categories in OQCN, saved queries
// in OUQR, formatted searches in CSHS. Each new row takes the next key, which GetNewObjectKey then answers.
using System;

namespace SAPbobsCOM
{
    public partial class QueryCategories
    {
        public override int Add() => Company.IncluirComChave("OQCN", "CategoryId", "CatName", Name);
    }

    public partial class UserQueries
    {
        public override int Add() =>
            Company.IncluirComChave("OUQR", "IntrnalKey", "QCategory", QueryCategory, "QName", QueryDescription, "QString", Query);
    }

    public partial class FormattedSearches
    {
        int _indice;

        public override int Add() =>
            Company.IncluirComChave("CSHS", "IndexID", "FormID", FormID, "ItemID", ItemID, "ColID", "-1", "Action", Action.ToString(), "QueryId", QueryID);

        public override int Update()
        {
            try
            {
                Company.Execute("UPDATE CSHS SET \"FormID\" = @p0, \"ItemID\" = @p1, \"Action\" = @p2, \"QueryId\" = @p3 WHERE \"IndexID\" = @p4",
                                FormID, ItemID, Action.ToString(), QueryID, _indice);
                return 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                return Company.Falha(ex);
            }
        }

        public bool GetByKey(int Index)
        {
            _indice = Index;
            return Company.Existe("CSHS", "IndexID", Index);
        }
    }

    public partial class Company
    {
        /// <summary>Inserts a row under the table's next key (column, value pairs after the key column).</summary>
        internal int IncluirComChave(string tabela, string colunaChave, params object?[] colunasEValores)
        {
            try
            {
                var chave = Convert.ToInt32(Scalar($"SELECT COALESCE(MAX({Nome(colunaChave)}), 0) + 1 FROM {Nome(tabela)}"));
                var colunas = Nome(colunaChave);
                var parametros = "@p0";
                var valores = new object?[colunasEValores.Length / 2 + 1];
                valores[0] = chave;
                for (var i = 0; i < colunasEValores.Length; i += 2)
                {
                    colunas += ", " + Nome((string)colunasEValores[i]!);
                    parametros += $", @p{i / 2 + 1}";
                    valores[i / 2 + 1] = colunasEValores[i + 1];
                }
                Execute($"INSERT INTO {Nome(tabela)} ({colunas}) VALUES ({parametros})", valores);
                NewObjectKey = chave.ToString();
                return 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                return Falha(ex);
            }
        }
    }
}
