/*
 * Declares template handling over a dictionary of field values and over SQL text: filling a
 * template, pulling parameters out of queries and strings, validating a query against a parameter
 * DataTable, and converting old field names to new ones.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace MeldeVel.Dominio.Templates
{
    public interface ITodasAsTemplateDeString
    {
        string ObterTemplateDaString(Dictionary<string, object> campos, string pTemplate);

        List<string> ObterTemplateDoCampos(Dictionary<string, object> campos);

        DataTable ObterParametrosDaQuery(string strQuery);

        DataTable ObterValidacaoDaQuery(string strQuery, DataTable dtParams);

        List<string> ObterParametrosDaString(String template);

        string ObterConversaoDeTemplateDeCamposAntigos(String template, List<string> parametros = null);

        string ObterTrocarCampoAntigoParaNovo(String campoNovo);
    }
}
