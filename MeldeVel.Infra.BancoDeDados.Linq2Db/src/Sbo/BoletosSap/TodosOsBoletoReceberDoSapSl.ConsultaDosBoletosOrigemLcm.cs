/*
 * Builds, without running it, a database query that ties each SAP receivable boleto to the
 * accounting journal entries behind it and yields one BoletoDoSap per boleto and journal line. A
 * boleto is matched to a receivable through its key, the receivable to its lines, each receivable
 * line to a journal line, and that line to its journal header. Because every step is an inner
 * join, a boleto that lacks any link in this chain is left out. The flat joined rows are then
 * grouped so that identical rows collapse into one before they are mapped to the domain type.
 */
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using LinqToDB;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap;

public partial class TodosOsBoletoReceberDoSapSl :Repositorio<BoletoDoSap>,ITodosOsBoletoReceberDoSap
{
    /// <summary>
    /// Returns an IQueryable bound to db. Nothing runs until the caller enumerates it, so the
    /// connection must still be open at that point. Filters or paging the caller adds are composed
    /// into the same query.
    /// </summary>
    private IQueryable<BoletoDoSap> ObterQueryDosBoletosSapOrigemLcm(DataConnection db)
    {
        // Every table is taken from the same connection, so the joins below stay composable into a
        // single database query.
        var tbBoleto = ObterTabela<BoletoDoSap>(db);

        var tbReceber = ObterTabela<ContaReceber>(db);
        var tbReceberLinha = ObterTabela<ContaReceberLinha>(db);
        var tbLancamentos = ObterTabela<LancamentoContabil>(db);
        var tbLancamentossLinha = ObterTabela<LancamentoContabilLinha>(db);

        // The chain has four links. The boleto key is matched to the receivable's ChaveBoleto. The
        // receivable's type and number are matched to its lines. Each line's document type,
        // internal number and line id are matched to one journal line. That journal line's
        // transaction id and object type are matched to its header. For example, a boleto whose
        // receivable has two lines, each posted to its own journal line, gives two rows.
        var boletosReceberOrigemLcm = tbBoleto.InnerJoin(tbReceber, (boleto, receber) => boleto.BoletoId == receber.ChaveBoleto,
                (boleto, receber) => new { boleto, receber })
            .InnerJoin(tbReceberLinha, (bolCre, recLinha) =>
                bolCre.receber.TipoDocumento == recLinha.TipoObjeto && bolCre.receber.DocNumero == recLinha.DocNumero,
                (bolCre, recebLinha) => new { bolCre, recebLinha })
            .InnerJoin(tbLancamentossLinha,
                (bolCreLin, lcLinha) => lcLinha.TipoObjeto == bolCreLin.recebLinha.DocumentoTipo &&
                                        lcLinha.TransacaoId == bolCreLin.recebLinha.NumeroInterno &&
                                        lcLinha.LinhaId == bolCreLin.recebLinha.DocLinha,
                (bolCreLin, lcmLin) => new { bolCreLin, docParc = lcmLin })
            .InnerJoin(tbLancamentos, (bolParc, lcm) => lcm.TransacaoId == bolParc.docParc.TransacaoId && lcm.TipoObjeto == bolParc.docParc.TipoObjeto,
                (bolParc, documento) => new
                {
                    bolParc.bolCreLin.bolCre.boleto,
                    bolParc.bolCreLin.bolCre.receber,
                    bolParc.bolCreLin.recebLinha,
                    bolParc.docParc,
                    lcm = documento
                })
            .Select(boe => new
                    {
                    boe.boleto.BoletoId,

            boe.boleto.Numero,
            boe.boleto.NossoNumeroPrefixo,
            boe.boleto.NossoNumeroDigito,
            boe.boleto.Tipo,

            boe.receber.FilialCodigo,

            boe.boleto.StatusId,
            boe.lcm.TipoObjeto,
            boe.lcm.DocumentoId,
            Documento = boe.lcm.Numero,
            boe.boleto.DataLancamento,
            boe.boleto.DataVencimento,
            boe.boleto.DataDocumento,

            boe.boleto.ValorBoleto,

            ParcelaId = boe.recebLinha.DocumentoParcela,

            ReceberId = boe.receber.DocNumero,
            boe.boleto.CodigoBarras,
            boe.boleto.LinhaDigitavel,
            boe.boleto.ParceiroCodigo,
            boe.boleto.ParceiroNome,
            boe.boleto.DataCriacao,
            boe.boleto.FormaDePagamento,
            boe.boleto.FormaDePagamentoNome,
            boe.boleto.Observacao,
            boe.boleto.Banco,
            boe.boleto.Agencia,
            boe.boleto.ContaCorrente,
            boe.boleto.Pais,
            boe.docParc.LinhaId,
            boe.docParc.ValorDebito
        });

        // Grouping on these columns acts as a distinct. Rows that agree on every key column, such
        // as repeats produced by the joins, become a single result.
        var bols = from doc in boletosReceberOrigemLcm
                   group doc by new
                   {
                       // The boleto id, the journal line id and the debit value all sit in the
                       // key. A boleto therefore still yields one result per distinct journal line
                       // it reaches.
                       doc.BoletoId,
                       doc.Numero,
                       doc.NossoNumeroPrefixo,
                       doc.NossoNumeroDigito,
                       doc.Tipo,
                       doc.FilialCodigo,
                       doc.StatusId,
                       doc.TipoObjeto,
                       doc.DocumentoId,
                       doc.Documento,
                       doc.DataLancamento,
                       doc.DataVencimento,
                       doc.DataDocumento,
                       doc.ValorBoleto,
                       doc.CodigoBarras,
                       doc.LinhaDigitavel,
                       doc.ParceiroCodigo,
                       doc.ParceiroNome,
                       doc.DataCriacao,
                       doc.FormaDePagamento,
                       doc.FormaDePagamentoNome,
                       doc.ReceberId,
                       doc.Observacao,
                       doc.Banco,
                       doc.Agencia,
                       doc.ContaCorrente,
                       doc.Pais,
                       doc.LinhaId,
                       doc.ValorDebito
                   } into doc
                   select new BoletoDoSap()
                   {
                       // FilialId comes from the receivable. DocumentoTipo, DocumentoId and
                       // Documento come from the journal header. ParcelaId takes the journal
                       // line's LinhaId, and ValorParcela takes that line's debit value.
                       BoletoId = doc.Key.BoletoId,

                       Numero = doc.Key.Numero,
                       NossoNumeroPrefixo = doc.Key.NossoNumeroPrefixo,
                       NossoNumeroDigito = doc.Key.NossoNumeroDigito,
                       Tipo = doc.Key.Tipo,


                       FilialId = doc.Key.FilialCodigo,

                       StatusId = doc.Key.StatusId,

                       DocumentoTipo = doc.Key.TipoObjeto,
                       DocumentoId = doc.Key.DocumentoId,
                       Documento = doc.Key.Documento,

                       DataLancamento = doc.Key.DataLancamento,
                       DataVencimento = doc.Key.DataVencimento,
                       DataDocumento = doc.Key.DataDocumento,
                       ValorBoleto = doc.Key.ValorBoleto,

                       ParcelaId = doc.Key.LinhaId,
                       ReceberId = doc.Key.ReceberId,

                       CodigoBarras = doc.Key.CodigoBarras,
                       LinhaDigitavel = doc.Key.LinhaDigitavel,
                       ParceiroCodigo = doc.Key.ParceiroCodigo,
                       ParceiroNome = doc.Key.ParceiroNome,
                       DataCriacao = doc.Key.DataCriacao,
                       FormaDePagamento = doc.Key.FormaDePagamento,

                       FormaDePagamentoNome = doc.Key.FormaDePagamentoNome,
                       Observacao = doc.Key.Observacao,
                       Banco = doc.Key.Banco,
                       Agencia = doc.Key.Agencia,
                       ContaCorrente = doc.Key.ContaCorrente,
                       Pais = doc.Key.Pais,
                       ValorParcela = doc.Key.ValorDebito
                   };

        // The query is returned unexecuted, so a caller can narrow it before it reaches the
        // database.
        return bols;
    }
}
