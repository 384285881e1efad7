#region using directives

using System;
using System.Dynamic;
using System.Resources;
using CobreBemX;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.Administrations;
using Obberel.DI.B1.Documents;
using Obberel.Framework;
using SAPbobsCOM;

#endregion

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;

/// <summary>
/// Classe para gerar o arquivo que será enviado ao banco para registrar os boletos.
/// </summary>
public partial class BillOfExchangeRemittance
{
    /// <summary>
    /// Obter a data (DDMMAA) gravada nas posições 121 a 126 da linha.
    /// </summary>
    /// <param name="linha">Código da linha.</param>
    internal static DateTime ObterDataDaLinha(string linha)
    {
        // Zero-based index 120 is column 121 of the line. A line shorter than 126 characters makes
        // Substring throw ArgumentOutOfRangeException.
        string getDate = linha.Substring(120, 6);
        // The two-digit year always maps to 2000–2099, so "99" becomes 2099, never 1999.
        var ano = getDate.Substring(4, 2).To<int>() + 2000;
        var mes = getDate.Substring(2, 2).To<int>();
        var dia = getDate.Substring(0, 2).To<int>();
        // An impossible day or month, such as "310224", makes the DateTime constructor throw.
        var data = new DateTime(ano, mes, dia);
        return data;
    }
}
