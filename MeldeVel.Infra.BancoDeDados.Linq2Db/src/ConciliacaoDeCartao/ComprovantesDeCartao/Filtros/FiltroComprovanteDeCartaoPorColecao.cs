/*
 * Builds one predicate that matches receipts against several lists at once: receipt numbers,
 * installments, branches and, optionally, dates. The constructor sets every list to an empty one,
 * so none starts out null. An empty Parcelas or Filiais makes its Contains test false, and then no
 * row matches. An empty DocumentosNsu or DatasDeDocumento is not a test of its own: it picks which
 * form of the predicate is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public class FiltroComprovanteDeCartaoPorColecao : FiltroComprovanteDeCartao, IFiltroComprovanteDeCartaoPorColecao
    {
        public List<string> Comprovantes { get; set; }
        public List<string> DocumentosNsu { get; set; }
        public List<string> Parcelas { get; set; }
        public List<DateTime> DatasDeDocumento { get; set; }
        public List<int> Filiais { get; set; }
        /// <summary>
        /// Makes the date test use DataTransacaoCartao instead of DataDoDocumento; it has no effect
        /// when DatasDeDocumento is empty.
        /// </summary>
        public bool UsarDataDaTransacao { get; set; }
        public OrigemNumeroDoComprovanteEnum OrigemNumeroDoComprovante { get; set; }
        
        public FiltroComprovanteDeCartaoPorColecao()
        {
            DocumentosNsu = new List<string>();
            Comprovantes = new List<string>();
            Parcelas = new List<string>();
            DatasDeDocumento = new List<DateTime>();
            Filiais = new List<int>();
            UsarDataDaTransacao = false;
            OrigemNumeroDoComprovante = OrigemNumeroDoComprovanteEnum.Padrao;
        }

        /// <summary>
        /// A non-empty DocumentosNsu wins, matching either NumeroDoDocNsu or Comprovante, and
        /// OrigemNumeroDoComprovante is ignored; otherwise Comprovantes is used. Within either
        /// path, a non-empty DatasDeDocumento adds the date test and also accepts ParcelaLegado for
        /// the installment. The lambdas read the properties themselves, so values changed after
        /// this call still count.
        /// </summary>
        public override Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro()
        {
            if (DocumentosNsu.Any())
                return c =>
                    (DatasDeDocumento.Any())
                        ?
                        (DocumentosNsu.Contains(c.NumeroDoDocNsu) || DocumentosNsu.Contains(c.Comprovante)) && (Parcelas.Contains(c.Parcela) || Parcelas.Contains(c.ParcelaLegado)) &&
                        (
                            UsarDataDaTransacao ? DatasDeDocumento.Contains(c.DataTransacaoCartao) : DatasDeDocumento.Contains(c.DataDoDocumento)
                        ) && Filiais.Contains(c.FilialId)
                        :
                        (DocumentosNsu.Contains(c.NumeroDoDocNsu) || DocumentosNsu.Contains(c.Comprovante)) && Parcelas.Contains(c.Parcela) && Filiais.Contains(c.FilialId);

            // OrigemNumeroDoComprovante picks the column that Comprovantes is compared with:
            // NumeroComprovanteCartao for that value, Comprovante for any other, including the
            // default Padrao.
            return c =>
                (DatasDeDocumento.Any())
                    ?
                    ((OrigemNumeroDoComprovante == OrigemNumeroDoComprovanteEnum.NumeroComprovanteCartao) ? Comprovantes.Contains(c.NumeroComprovanteCartao) : Comprovantes.Contains(c.Comprovante)) && (Parcelas.Contains(c.Parcela) || Parcelas.Contains(c.ParcelaLegado)) &&
                    (
                        UsarDataDaTransacao ? DatasDeDocumento.Contains(c.DataTransacaoCartao) : DatasDeDocumento.Contains(c.DataDoDocumento)
                    ) && Filiais.Contains(c.FilialId)
                    : ((OrigemNumeroDoComprovante == OrigemNumeroDoComprovanteEnum.NumeroComprovanteCartao) ? Comprovantes.Contains(c.NumeroComprovanteCartao) : Comprovantes.Contains(c.Comprovante)) && Parcelas.Contains(c.Parcela) && Filiais.Contains(c.FilialId);
        }
    }
}
