using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorIdDocumento : IFiltraBoletoCobrancaPorIdDocumento
    {
        public List<IdDoDocumento> IdsDoDocumento { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            // A document is identified by its id and its type together, so each pair becomes one
            // condition and the pairs are joined with OR. An empty list matches no slip.
            Expression<Func<BoletoDeCobranca, bool>> expressao = null;
            foreach (var id in IdsDoDocumento)
            {
                var documentoId = id.DocumentoId;
                var tipoDoDocumento = id.TipoDoDocumento;
                Expression<Func<BoletoDeCobranca, bool>> doPar = b => b.DocumentoId == documentoId && b.TipoDeDocumento == tipoDoDocumento;
                expressao = expressao == null ? doPar : expressao.CombinarComAClausulaOr(doPar);
            }

            return expressao ?? (b => false);
        }
    }
}
