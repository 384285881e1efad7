/*
 * Fills and inspects text templates whose placeholders are names in braces, such as {DueDate}.
 * ObterTemplateDaString replaces each placeholder with a formatted value from a dictionary.
 * ObterParametrosDaQuery collects the distinct placeholder names into a two-column table that
 * callers fill with values, and ObterValidacaoDaQuery feeds that table back through the
 * substitution and runs the result as SQL. Legacy field names are translated to current names
 * through a fixed lookup that is rebuilt on each call. Dates come out as dd/MM/yyyy, the enum as
 * its integer and numbers as pt-BR currency.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Templates
{
    public class TodasAsTemplateDeString : ITodasAsTemplateDeString
    {
        readonly ITodasAsExecucaoDeQuery _todasAsExecucaoDeQuery;

        public TodasAsTemplateDeString(ITodasAsExecucaoDeQuery todasAsExecucaoDeQuery)
        {
            _todasAsExecucaoDeQuery = todasAsExecucaoDeQuery;
        }

        /// <summary>
        /// Returns the template unchanged when it is null; placeholders whose name is not a
        /// dictionary key stay in the text.
        /// </summary>
        public string ObterTemplateDaString(Dictionary<string, object> campos, string template)
        {
            if (template is null)
                return template;

            // The lazy match takes the shortest span from a '{' to the next '}', newlines
            // included, so "{A} and {B}" gives two matches.
            Regex e = new Regex("{(.|\n)+?}");
            string val = template;

            foreach (var item in e.Matches(val))
            {
                // Strips every brace from the match to get the key, so {DueDate} looks up DueDate.
                string s = item.ToString().Replace("}", string.Empty).Replace("{", string.Empty);

                if (!campos.ContainsKey(s))
                    continue;

                string realValue;
                // A null value matches none of the type cases and falls to default, giving an
                // empty string.
                switch (campos[s])
                {
                    case DateTime:
                        realValue = campos[s] == null ? "" : Convert.ToDateTime(campos[s]).ToString("dd/MM/yyyy", new CultureInfo("pt-BR"));
                        break;
                    case TipoDeDocumentoDeBoletoEnum:
                        realValue = campos[s] == null ? "" : Convert.ToInt32(campos[s]).ToString();
                        break;
                    // Both types are converted to double and shown as pt-BR currency with two
                    // decimals, e.g. 1234.5 becomes R$ 1.234,50.
                    case Double or Decimal:
                        realValue = campos[s] == null ? "" :  campos[s].To<Double>().ToString("C2", CultureInfo.CreateSpecificCulture("pt-BR"));
                        break;
                    default:
                        realValue = campos[s] == null ? "" : campos[s]?.ToString();
                        break;
                }

                // Replaces every occurrence of the placeholder at once, so a later match of the
                // same placeholder finds nothing left to replace.
                template = template.Replace(item.ToString(), realValue);
            }

            return template;
        }

        /// <summary>
        /// Returns null for null, empty or blank text and when no '{' is found. Each '{' starts a
        /// name that runs to the next '}', or to the end of the text if none follows. Names are
        /// trimmed and kept once, in first-seen order, so "a={X} and b={ Y } or {X}" gives the rows
        /// X and Y.
        /// </summary>
        public DataTable ObterParametrosDaQuery(string strQuery)
        {
            if (string.IsNullOrEmpty(strQuery?.Trim()))
                return null;

            List<string> lstParams = new List<string>();
            int index = 0;
            while ((index = strQuery.IndexOf('{', index)) != -1)
            {
                if (strQuery.Substring(index) != "")
                {
                    string strParametro = strQuery.Substring(index);
                    int indexOfCloseParam = strParametro.IndexOf('}');
                    indexOfCloseParam = indexOfCloseParam == -1 ? strParametro.Length : indexOfCloseParam;
                    string parametro = strParametro.Substring(1, indexOfCloseParam - 1);
                    if (!lstParams.Contains(parametro.Trim()))
                        lstParams.Add(parametro.Trim());
                }
                // Advancing one position past each '{' means a '{' inside a name also starts a
                // name, e.g. "{a{b}" yields "a{b" and "b".
                index++;
            }
            if (!lstParams.Any())
                return null;

            var dtParams = new DataTable();
            dtParams.Columns.Add("ParamName").Caption = "Parâmetro";
            dtParams.Columns.Add("ParamValue").Caption = "Valor";

            foreach (var parametro in lstParams)
            {
                DataRow row = dtParams.NewRow();
                row[0] = parametro;
                // Each value starts as the quoted text '0', since 0M formats as 0.
                row[1] = $"'{0M}'";
                dtParams.Rows.Add(row);
            }
            return dtParams;
        }

        /// <summary>
        /// Column 0 of each row is the placeholder name and column 1 its value, the layout that
        /// ObterParametrosDaQuery produces. Any exception makes the method return null, including a
        /// repeated name in the table or a database error.
        /// </summary>
        public DataTable ObterValidacaoDaQuery(string strQuery, DataTable dtParams)
        {
            try
            {
                Dictionary<string, object> tmpCampos = new Dictionary<string, object>();

                if (dtParams != null && dtParams.Rows.Count > 0)
                    foreach (DataRow row in dtParams.Rows)
                        tmpCampos.Add(row.ItemArray[0].ToString(), row.ItemArray[1]);

                string finalquery = ObterTemplateDaString(tmpCampos, strQuery);
                DataTable dtReturn = _todasAsExecucaoDeQuery.ObterExecucaoDeQuery(finalquery);

                return dtReturn;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns names only, in first-seen order, and an empty list rather than null when the
        /// text has no placeholders.
        /// </summary>
        public List<string> ObterParametrosDaString(string template)
        {
            DataTable dtParams = ObterParametrosDaQuery(template);

            var parametros = new List<string>();

            if (dtParams == null || dtParams.Rows.Count == decimal.Zero)
                return parametros;
            foreach (DataRow x in dtParams.Rows)
            {
                parametros.Add(x.ItemArray[0].ToString());
            }

            return parametros;
        }

        /// <summary>
        /// Each placeholder, found in the text or passed in, becomes ObterComChaves of its new name
        /// when it is a legacy key and ObterComChaves of itself otherwise. A caller-supplied list
        /// with a repeated name makes Dictionary.Add throw. With no placeholders the template is
        /// returned as is.
        /// </summary>
        public string ObterConversaoDeTemplateDeCamposAntigos(string template, List<string> parametros = null)
        {
            parametros = parametros ?? ObterParametrosDaString(template);
            Dictionary<string, string> relacaoDeCampos = ObterRelacaoDeCamposAntigosComCamposNovos();

            var camposEValores = new Dictionary<string, object>();

            parametros.ForEach(p =>
            {
                // A miss returns the default pair, whose Key is null, and the next check relies on
                // that.
                var temChaveAntiga = relacaoDeCampos.FirstOrDefault(f => f.Key == p);

                if (temChaveAntiga.Key is null)
                {
                    camposEValores.Add(p, p.ObterComChaves());
                }
                else
                {
                    camposEValores.Add(temChaveAntiga.Key, temChaveAntiga.Value.ObterComChaves());
                }
            });

            return camposEValores.IsEmpty() ? template : ObterTemplateDaString(camposEValores, template);

        }

        /// <summary>
        /// Looks the argument up among the legacy keys and returns the mapped name, or returns the
        /// argument unchanged when it is not one.
        /// </summary>
        public string ObterTrocarCampoAntigoParaNovo(string campoNovo)
        {
            var relacaoDeCampos = ObterRelacaoDeCamposAntigosComCamposNovos();

            var temChaveAntiga = relacaoDeCampos.FirstOrDefault(c => c.Key == campoNovo);

            return temChaveAntiga.Key is null ? campoNovo : temChaveAntiga.Value;
        }

        /// <summary>
        /// Maps legacy names to current names; some names map to themselves, and both InstallmentID
        /// and InstlmntID map to ParcelaId.
        /// </summary>
        Dictionary<string, string> ObterRelacaoDeCamposAntigosComCamposNovos()
        {
            Dictionary<string, string> relacaoDeCampos = new Dictionary<string, string>
            {
                {"ID","Codigo"},
                {"OurNumber","NossoNumero"},
                {"Status","Status"},
                {"Situation","Situacao"},
                {"DocEntry","DocumentoId"},
                {"CardCode","ParceiroCodigo"},
                {"ContractBank","ContratoId"},
                {"CompanyID","EmpresaId"},
                {"PayMethodCode","MeioDePagamento"},
                {"DocDate","DataDocumento"},
                {"DueDate","DataVencimento"},
                {"InstallmentID","ParcelaId"},
                {"InstallmentValue","ValorDaParcela"},
                {"Correction","ValorDeCorrecao"},
                {"InterestContractual","JurosContratual"},
                {"InterestDayOfContract","JurosDeMoraDoContrato"},
                {"FineContract","MultaContratual"},
                {"ValueAbatment","ValorDeAbatimento"},
                {"ValueDiscount","Desconto"},
                {"ValueFineLate","MultaPorAtraso"},
                {"ValueInterestDaysOfLate","JurosPorAtraso"},
                {"OtherIncreases","OutrasTaxas"},
                {"ValueDocument","ValorDocumento"},
                {"DigitalLine","LinhaDigitavel"},
                {"Document","SerialDaNf"},
                {"ControlKey","NumeroDeControle"},
                {"DocType","TipoDeDocumento"},
                {"ModeId","ModalidadeId"},
                {"Comments","Observacoes"},
                {"PayDocEntry","CodigoDoContasReceber"},
                {"SituationByHand","SituacaoManual"},
                {"IsInstGrouped","ParcelasAgrupadas"},
                {"NumberOfPrints","NrImpressao"},
                {"NumberOfEmailSent","NrEmailEnviado"},
                {"NumberOfBoeSent","NrBoletoEnviado"},
                {"NumberOfDanfeSent","NrDanfeEnviado"},
                {"NumberOfXmlSent","NrXmlEnviado"},
                {"BoeCurrency","MoedaDoBoleto"},
                {"IsForeignCurrency","MoedaEstrangeira"},
                {"BoeGeneretedBy","BoletoGeradoPor"},
                {"BoeSavedByService","BoletoSalvoPeloServico"},
                {"CardName","ParceiroNome"},
                {"WithholdingTaxLine","ImpostoRetinoNoPagamento"},
                {"DateCreate","DataGeracaoBoleto"},
                {"Project","Projeto"},
                {"Uf","Uf"},
                {"CardFName","ParceiroNomeFantasia"},
                {"CompanyName","NomeDaEmpresa"},
                {"CompanyDb","BancoDeDados"},
                {"InstlmntID","ParcelaId"},
                {"TransId","TransacaoId"},
                {"Line_ID","LinhaId"},
                {"NumAtCard","NumeroRefCliente"},
                {"QueryNfse","QueryNfse"}
            };

            return relacaoDeCampos;
        }

        /// <summary>
        /// Produces one line per field as "{Key}: [value]" with the same formatting rules as
        /// ObterTemplateDaString, e.g. a Decimal 10.5 under ValorDocumento gives {ValorDocumento}:
        /// [R$ 10,50].
        /// </summary>
        public List<string> ObterTemplateDoCampos(Dictionary<string, object> campos)
        {
            var lstCampos = new List<string>();

            foreach (var campo in campos)
            {
                var value = campo.Value;
                string realValue;
                switch (value)
                {
                    case DateTime:
                        realValue = value != null ? Convert.ToDateTime(value).ToString("dd/MM/yyyy", new CultureInfo("pt-BR")) : "";
                        break;
                    case TipoDeDocumentoDeBoletoEnum:
                        realValue = value != null ? Convert.ToInt32(value).ToString() : "";
                        break;
                    case Double or Decimal:
                        realValue = value == null ? "" : value.To<Double>().ToString("C2", CultureInfo.CreateSpecificCulture("pt-BR"));
                        break;
                    default:
                        realValue = value != null ? value?.ToString() : "";
                        break;
                }

                // The triple braces in the interpolated string emit a literal brace on each side
                // of the key.
                lstCampos.Add($"{{{campo.Key}}}: [{realValue}]");
            }


            return lstCampos;
        }
    }
}
