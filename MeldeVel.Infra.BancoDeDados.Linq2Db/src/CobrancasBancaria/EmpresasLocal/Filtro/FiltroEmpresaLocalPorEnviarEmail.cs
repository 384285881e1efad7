/*
 * Filter on the three sending flags of a local company, matching when any one of them equals
 * `EnviarBoletoDanfeXml`.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal.Filtro
{
    public class FiltroEmpresaLocalPorEnviarEmail: IFiltroEmpresaLocalPorEnviarEmail
    {
        public Expression<Func<EmpresaLocal, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // With `EnviarBoletoDanfeXml` false, a company that sends boletos but not DANFE still
            // matches, because one flag equals false.
            return s => s.EnviarBoleto == EnviarBoletoDanfeXml ||
                        s.EnviarDanfe == EnviarBoletoDanfeXml ||
                        s.EnviarXml == EnviarBoletoDanfeXml;
        }

        public bool EnviarBoletoDanfeXml { get; set; }
    }
}
