/*
 * Formats card operators and branches as display text, left-aligning each code in fifteen
 * characters before a dash and the name.
 */
using DevExpress.XtraEditors;
using MeldeVel.Dominio;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.Filiais;
using Obberel.DI;
using Obberel.UI;
using SAPbobsCOM;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    public partial class ContratoDeCartaoForm : Form
    {
        /// <summary>
        /// Example: code "AB" gets thirteen trailing spaces before " - "; codes longer than fifteen
        /// characters are kept whole and push the dash right.
        /// </summary>
        internal static string formatarOperadora(OperadoraDeCartao e) => $"{e.Codigo,-15} - {e.Nome}";
        internal static string formatarFilial(Filial e) => $"{e.Codigo,-15} - {e.NomeDaEmpresa}";
    }
}
