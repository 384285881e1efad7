using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Matches slips whose invoice serial is in the list; an empty list matches none.
    /// </summary>
    public class FiltraBoletoCobrancaPorNumerosSerial : IFiltraBoletoCobrancaPorNumerosSerial
    {
        public List<string> NumerosSerial { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            return b => NumerosSerial.Contains(b.SerialDaNf);
        }
    }
}
