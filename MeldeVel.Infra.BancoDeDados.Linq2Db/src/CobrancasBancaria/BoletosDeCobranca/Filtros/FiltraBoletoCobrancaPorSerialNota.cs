/*
 * Gives a predicate keeping collection slips whose SerialDaNf equals SerialNota.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Matches the invoice serial stored on the slip.
    /// </summary>
    public class FiltraBoletoCobrancaPorSerialNota : IFiltraBoletoCobrancaPorSerialNota
    {
        public string SerialNota { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            // SerialNota is read through this at translation, so it can still be set after the
            // expression is handed out.
            return b => b.SerialDaNf == SerialNota;
        }
    }
}
