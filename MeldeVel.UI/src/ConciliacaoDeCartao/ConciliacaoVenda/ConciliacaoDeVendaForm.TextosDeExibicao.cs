/*
 * Formats the display text for a stage title, a branch, a card contract and a card operator. Each
 * static helper reads only fields of the object it is given, and a null argument makes it throw.
 */
using Castle.Core.Logging;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FastReport;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.UI.Comum;
using LicenseControlLib;
using Obberel.Framework;
using Obberel.UI;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda;

public partial class ConciliacaoDeVendaForm : Obberel.UI.Form
{
    /// <summary>
    /// Wraps the code and the description in brackets and ends with a space; for example, code 3
    /// with description X gives "[3] [X] ".
    /// </summary>
    internal static string MontarTituloEtapaPadrao(TipoDeExtratoDoContrato tipoDeExtratoDoContrato)
    {
        return $"[{tipoDeExtratoDoContrato.Codigo}] [{tipoDeExtratoDoContrato.Descricao}] ";
    }

    /// <summary>
    /// Left-aligns the code in a 15-character field so the names line up; code "12" gets 13 padding
    /// spaces before " - ", and longer codes are not cut.
    /// </summary>
    internal static string FilialDisplay(Filial e) => $"{e.Codigo,-15} - {e.NomeDaEmpresa}";
    internal static string ContratoDisplay(ContratoDeCartaoDeCredito operadoraDeCartao) => $"{operadoraDeCartao.Codigo} - {operadoraDeCartao.Descricao} ";
    /// <summary>
    /// Builds the same "code - name " shape as the contract text, trailing space included.
    /// </summary>
    internal static string OperadoraDeCartaoDisplay(OperadoraDeCartao operadoraDeCartao) => operadoraDeCartao.Codigo + " - " + operadoraDeCartao.Nome + " ";
}
