using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Contratos;
using Obberel.UI;

namespace MeldeVel.UI.Pagamentos.Extensoes
{
    public static class ExtensoesDeComboDeContratos
    {
        /// <summary>
        /// Fills the combo with the payment contracts ("code - description", the code kept); with no list given,
        /// every contract the contract service knows.
        /// </summary>
        public static void PreencherComboDeContratos(this ComboBoxSimple combo, List<KeyValuePair<int, string>> contratos = null)
        {
            contratos ??= AppExtentions.Resolve<IServicoDoContrato>(combo).ObterDicionarioComTodosOsContratos();
            combo.PreencherComboCom(contratos, c => c.Key, c => $"{c.Key} - {c.Value}");
        }
    }
}
