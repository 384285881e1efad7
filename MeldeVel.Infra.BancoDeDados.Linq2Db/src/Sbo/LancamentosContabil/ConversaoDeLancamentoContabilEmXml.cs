/*
 * Builds an XML document for a journal entry from a LancamentoContabil and optionally the stored
 * copy of the same entry. ObterXml records whether the call is an update, then writes three groups
 * in order: the entry header, one row per line, and one row per line that has a standard form
 * item. Each line from the first entry is paired with the stored line that has the same
 * TransacaoId and LinhaId, or with an empty line when none matches. On updates the stored
 * identifiers are overwritten and the fixed "tNO" defaults are left out.
 */
using System.Linq;
using System.Text;

using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Xmls;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil
{
    /// <summary>
    /// Holds per-call state in EhAtualizacao, so each ObterXml call resets the mode before any
    /// writing begins.
    /// </summary>
    public class ConversaoDeLancamentoContabilEmXml
    {
        private const int NumeroZero = 0;

        /// <summary>
        /// Set at the start of ObterXml and read by AppendJournalEntriesLine and
        /// AppendJournalEntrie to decide whether stored ids are replaced and whether the fixed
        /// defaults are written.
        /// </summary>
        private bool EhAtualizacao { get; set; }

        /// <summary>
        /// Returns the built XML string. When no stored entry is given, an empty LancamentoContabil
        /// stands in for it, so every line lookup falls back to a new LancamentoContabilLinha.
        /// </summary>
        public string ObterXml(LancamentoContabil lancamentoDoSap, LancamentoContabil lancamentoDoBancoDeDados = null, bool ehAtualizacao = false)
        {
            EhAtualizacao = ehAtualizacao;

            if (lancamentoDoBancoDeDados == null) lancamentoDoBancoDeDados = new LancamentoContabil();

            var xml = new StringBuilder()
                .AppendXmlBomFor(
                    30,
                    bom => AppendJournalEntries(lancamentoDoSap, lancamentoDoBancoDeDados, bom)
                )
                .ToString();

            return xml;
        }

        /// <summary>
        /// Writes the groups in a fixed order. Because lines are emitted before PrimaryFormItems,
        /// the LinhaId renumbering done in AppendPrimaryFormItems does not reach the Line_ID values
        /// already written.
        /// </summary>
        private void AppendJournalEntries(LancamentoContabil lancamentoDoSap, LancamentoContabil lancamentoDoBancoDeDados, StringBuilder bom)
        {
            bom.AppendGroup("JournalEntries", journalEntrie => journalEntrie.AppendRow(row => AppendJournalEntrie(row, lancamentoDoSap, lancamentoDoBancoDeDados)));

            bom.AppendGroup("JournalEntries_Lines", journalEntriesLines => AppendJournalEntriesLines(journalEntriesLines, lancamentoDoSap, lancamentoDoBancoDeDados));

            // Deixar a seção em branco caso não possua linhas de formulário padrão
            bom.AppendGroup("PrimaryFormItems", primaryFormItems => AppendPrimaryFormItems(primaryFormItems, lancamentoDoSap, lancamentoDoBancoDeDados));
        }

        /// <summary>
        /// Lines are sorted by TransacaoId and then LinhaId, the same order AppendPrimaryFormItems
        /// uses. The stored line is matched on both keys.
        /// </summary>
        private void AppendJournalEntriesLines(StringBuilder stringBuilder, LancamentoContabil lancamentoDoSap, LancamentoContabil lancamentoDoBanco)
        {
            foreach (var lancamentoLinha in lancamentoDoSap.Linhas.OrderBy(c => c.TransacaoId).ThenBy(c => c.LinhaId))
            {
                var docLineFromDb = lancamentoDoBanco.Linhas.FirstOrDefault(c => c.TransacaoId == lancamentoLinha.TransacaoId && c.LinhaId == lancamentoLinha.LinhaId)
                             ?? new LancamentoContabilLinha();
                
                stringBuilder.AppendRow(xb => AppendJournalEntriesLine(xb, lancamentoLinha, docLineFromDb));
            }
        }

        /// <summary>
        /// Counts every line it visits, including skipped ones, so the counter equals the line's
        /// position in the sorted order.
        /// </summary>
        private void AppendPrimaryFormItems(StringBuilder stringBuilder, LancamentoContabil lancamentoDoSap, LancamentoContabil lancamentoDoBanco)
        {
            var linhasUtilizadas = 0;

            foreach (var lancamentoLinha in lancamentoDoSap.Linhas.OrderBy(c => c.TransacaoId).ThenBy(c => c.LinhaId))
            {
                // The stored line is looked up before any renumbering, so it is matched on the
                // original LinhaId.
                var docLineFromDb = lancamentoDoBanco.Linhas.FirstOrDefault(c => c.TransacaoId == lancamentoLinha.TransacaoId && c.LinhaId == lancamentoLinha.LinhaId)
                             ?? new LancamentoContabilLinha();

                // Renumbers lines that carry LinhaId 0, except the first, and changes the caller's
                // object. For example, three sorted lines all with LinhaId 0 end up with 0, 1 and
                // 2, which become their JDTLineId values. OrderBy buffers its input, so changing
                // LinhaId here does not reorder the loop.
                if (lancamentoLinha.LinhaId == 0 && linhasUtilizadas > 0)
                {
                    lancamentoLinha.LinhaId = linhasUtilizadas;
                }

                // Lines without a standard form item write no row, but they still advance the
                // counter so later positions stay aligned.
                if (lancamentoLinha.ItemDeFormularioPadrao == 0)
                {
                    linhasUtilizadas++;
                    continue;
                }


                stringBuilder.AppendRow(xb => AppendPrimaryFormItem(xb, lancamentoLinha, docLineFromDb));
                linhasUtilizadas++;
            }
        }

        /// <summary>
        /// Writes one JournalEntries_Lines row. Most fields pass both the first-entry value and the
        /// stored value to the Append overloads, while BPLID is written from the first entry alone.
        /// </summary>
        private void AppendJournalEntriesLine(StringBuilder stringBuilder, LancamentoContabilLinha lancamentoLinhaDoSap, LancamentoContabilLinha lancamentoLinhaDoBanco)
        {
            if (EhAtualizacao)
            {
                // On updates the stored line's LinhaId is set to -1 before Line_ID is written, so
                // the stored side of that field is -1 rather than the saved id. The stored object
                // is changed in place.
                lancamentoLinhaDoBanco.LinhaId = -1;                
            }
            
            stringBuilder
                .Append("Line_ID", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.LinhaId)
                .Append("AccountCode", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.ContaContabil)
                .Append("BPLID", lancamentoLinhaDoSap.FilialId.ToString())
                .Append("LineMemo", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.Historico)
                .Append("Debit", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.ValorDebito, false)
                .Append("Credit", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.ValorCredito, false)                            
                .Append("DueDate", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.DataVencimento)
                .Append("ReferenceDate1", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.DataLancamento)
                .Append("ReferenceDate2", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.DataLancamento)
                .Append("TaxDate", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.DataLancamento)
                .Append("VatDate", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.DataLancamento)
                .Append("ControlAccount", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.ContaContabil)
                .Append("ShortName", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.ParceiroCodigo)
                .Append("CostingCode", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.CentroDeCusto)
                .Append("CostingCode2", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.CentroDeCusto2)
                .Append("CostingCode3", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.CentroDeCusto3)
                .Append("CostingCode4", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.CentroDeCusto4)
                .Append("CostingCode5", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.CentroDeCusto5)
                .Append("Reference", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.Referencia1)
                .Append("Reference2", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.Referencia2)
                .Append("Reference3", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.Referencia3)
                .Append("ProjectCode", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.Projeto);

            // These fixed flags and the tpa_Default tax account are written only when creating,
            // never on updates.
            if (!EhAtualizacao)
            {
                stringBuilder
                    .Append("WTLiable", "tNO")
                    .Append("WTRow", "tNO")
                    .Append("PaymentBlock", "tNO")
                    .Append("VatLine", "tNO")
                    .Append("TaxPostAccount", "tpa_Default");
            }
        }

        /// <summary>
        /// Writes the line's current LinhaId, possibly renumbered, as JDTLineId next to its form
        /// item id. It writes nothing when ItemDeFormularioPadrao is 0.
        /// </summary>
        private void AppendPrimaryFormItem(StringBuilder stringBuilder, LancamentoContabilLinha lancamentoLinhaDoSap, LancamentoContabilLinha lancamentoLinhaDoBanco)
        {
            if (lancamentoLinhaDoSap.ItemDeFormularioPadrao == 0) return;

            stringBuilder
                .Append("JDTLineId", lancamentoLinhaDoSap.LinhaId.ToString())
                .Append("CashFlowLineItemID", lancamentoLinhaDoSap, lancamentoLinhaDoBanco, x => x.ItemDeFormularioPadrao);
        }

        /// <summary>
        /// Writes the single JournalEntries row. AutoVAT is always written as "tNO", in both modes.
        /// </summary>
        private void AppendJournalEntrie(StringBuilder stringBuilder, LancamentoContabil lancamentoParaSalvar, LancamentoContabil lancamentoDoBanco)
        {
            // On updates the stored entry's TransacaoId becomes 0 before JdtNum is written, which
            // changes the caller's object.
            if (EhAtualizacao)
            {
                lancamentoDoBanco.TransacaoId = 0;
            }

            stringBuilder
                .Append("JdtNum", lancamentoParaSalvar, lancamentoDoBanco, x => x.TransacaoId)
                .Append("ReferenceDate", lancamentoParaSalvar, lancamentoDoBanco, x => x.DataReferencia)
                .Append("Memo", lancamentoParaSalvar, lancamentoDoBanco, x => x.Historico)
                .Append("TaxDate", lancamentoParaSalvar, lancamentoDoBanco, x => x.DataLancamento)
                .Append("VatDate", lancamentoParaSalvar, lancamentoDoBanco, x => x.DataLancamento)
                .Append("DueDate", lancamentoParaSalvar, lancamentoDoBanco, x => x.DataVencimento)
                .Append("ProjectCode", lancamentoParaSalvar, lancamentoDoBanco, x => x.Projeto)
                .Append("AttachmentEntry", lancamentoParaSalvar, lancamentoDoBanco, x => x.AnexoId)
                .Append("AutoVAT", "tNO");

            // Reference and TransactionCode are written only when the first entry has a non-empty
            // value, so null or empty leaves the element out.
            if (!string.IsNullOrEmpty(lancamentoParaSalvar.Ref1Lancamento))
                stringBuilder.Append("Reference", lancamentoParaSalvar, lancamentoDoBanco, x => x.Ref1Lancamento);

            if (!string.IsNullOrEmpty(lancamentoParaSalvar.CodigoTransacao))
                stringBuilder.Append("TransactionCode", lancamentoParaSalvar, lancamentoDoBanco, x => x.CodigoTransacao);

            // The remaining fixed flags and ECDPostingType are sent only on creation.
            if (!EhAtualizacao)
            {
                stringBuilder
                    .Append("StampTax", "tNO")
                    .Append("UseAutoStorno", "tNO")
                    .Append("ReportEU", "tNO")
                    .Append("Report347", "tNO")
                    .Append("BlockDunningLetter", "tNO")
                    .Append("AutomaticWT", "tNO")
                    .Append("Corisptivi", "tNO")
                    .Append("DeferredTax", "tNO")
                    .Append("ECDPostingType", "ecdNormal");
            }
        }
    }
}
