/*
 * Reads and creates SAP Business One journal vouchers (pre-journal entries). The three ObterPor
 * overloads query the connected SAP company's database through the base repository's Executar and
 * ObterTabela, and the longest one joins voucher headers to their lines. Incluir opens a
 * transaction, builds a JournalVouchers object through the DI API with a header and one line per
 * domain line, and adds it. It then calls the joined ObterPor overload to find the batch number
 * just created, instead of reading a key from the Add result.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.PreLancamentoContabil;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using System.Runtime.InteropServices;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PreLancamentosContabil
{
    public class TodosOsPreLancamentoContabilSap : Repositorio<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil>, ITodosOsPreLancamentoContabilSap
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;

        public TodosOsPreLancamentoContabilSap(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado) : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil ObterPor(int numeroLote)
        {
            // Returns null when no voucher has the given batch number.
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                var tabela = ObterTabela(db);
                return tabela.FirstOrDefault(p => p.NumeroLote == numeroLote);
            });
        }

        public List<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil> ObterPor(string referencia1, string referencia3)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, (BancoDeDados.DataConnection db) =>
            {
                var tabela = ObterTabela(db);
                // Returns an empty list when nothing matches both references.
                return tabela.Where(p => p.Ref1Lancamento == referencia1 && p.Ref3Lancamento == referencia3).ToList();
            });
        }

        public List<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil> ObterPor(string contaContabil, string referencia1, string referencia3, string status)
        {
            //Aviso importante: linha.Referencia1 é o mesmo que lanc.Ref1Lancamento
            return Executar(_empresaDoSapConectada.CompanyDb, (BancoDeDados.DataConnection db) =>
            {
                var tabelaLancamento = ObterTabela<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil>(db);
                var tabelaLinhaPreLancamento = ObterTabela<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabilLinha>(db);
                // The inner join yields one row per matching line, so a voucher with two lines on
                // the same account appears twice in the result.
                return
                    (from lanc in tabelaLancamento
                     join linha in tabelaLinhaPreLancamento on lanc.NumeroLote equals linha.NumeroLote
                     where
                     lanc.Ref1Lancamento == referencia1
                     && lanc.Ref3Lancamento == referencia3
                     && lanc.Status == status
                     && linha.Referencia1 == lanc.Ref1Lancamento
                     && linha.ContaContabil == contaContabil
                     select lanc).ToList();
            });

        }
        public int Incluir(Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil preLancamentoContabil)
        {
            // The using block disposes the transaction on every exit, including the early return
            // of 0 and the thrown error.
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = transacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var journalVoucher = (SAPbobsCOM.JournalVouchers)company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oJournalVouchers);
                if (journalVoucher == null) throw new Exception("Não foi possivel criar uma instancia do Pré-Lançamento contábil do SAP");

                // A voucher with no lines is never added, and 0 is returned. Callers get the same
                // 0 when the later lookup finds nothing.
                var primeiraLinha = preLancamentoContabil.Linhas.FirstOrDefault();
                if (primeiraLinha == null)
                {
                    return 0;
                }

                SAPbobsCOM.JournalEntries journalEntry = journalVoucher.JournalEntries;

                journalEntry.Reference = preLancamentoContabil.Referencia;
                journalEntry.DueDate = preLancamentoContabil.DataVencimento;
                journalEntry.TaxDate = preLancamentoContabil.DataLancamento;
                journalEntry.ReferenceDate = preLancamentoContabil.DataReferencia;
                journalEntry.VatDate = preLancamentoContabil.DataReferencia;
                journalEntry.Memo = preLancamentoContabil.Historico;
                journalEntry.Reference3 = preLancamentoContabil.Ref3Lancamento;
                journalEntry.ProjectCode = preLancamentoContabil.Projeto;

                // linhaId is the DI API line cursor. A new Lines collection already holds one
                // line, so Add is called only from the second line on. For example, three lines
                // give two Add calls and cursors 0, 1 and 2.
                int linhaId = 0;
                preLancamentoContabil.Linhas.ForEach(ConfigureJournalEntryLine);
                void ConfigureJournalEntryLine(PreLancamentoContabilLinha linha)
                {
                    if (linhaId > 0) journalEntry.Lines.Add();

                    journalEntry.Lines.SetCurrentLine(linhaId);

                    journalEntry.Lines.AccountCode = linha.ContaContabil;
                    journalEntry.Lines.Reference1 = linha.Referencia;
                    journalEntry.Lines.LineMemo = linha.Historico;

                    // The domain amounts are converted to double because the DI API line takes
                    // Debit and Credit as double.
                    journalEntry.Lines.Debit = Convert.ToDouble(linha.ValorDebito);
                    journalEntry.Lines.Credit = Convert.ToDouble(linha.ValorCredito);
                    journalEntry.Lines.ReferenceDate1 = linha.DataReferencia;
                    journalEntry.Lines.ReferenceDate2 = linha.DataReferencia;

                    journalEntry.Lines.VatDate = linha.DataReferencia;
                    journalEntry.Lines.DueDate = linha.DataVencimento;
                    journalEntry.Lines.TaxDate = linha.DataLancamento;


                    // A FilialId of 0 leaves the line's branch unset, and an empty Projeto leaves
                    // the line's project unset.
                    if (linha.FilialId != 0) journalEntry.Lines.BPLID = (int)linha.FilialId;
                    if (!string.IsNullOrEmpty(linha.Projeto)) journalEntry.Lines.ProjectCode = linha.Projeto;

                    linhaId++;

                    // This still targets the line just filled, even though linhaId was already
                    // incremented. The cursor only moves on the next Add and SetCurrentLine.
                    AtribuirCentroDeCustoParaALinhaDoLancamento(journalEntry, linha);
                }
                // A nonzero result means the DI API rejected the voucher. The transaction is
                // rolled back and the error text is built as "code - description".
                if (journalVoucher.Add() != 0)
                {
                    transacao.RollBack();
                    throw new Exception("{0} - {1}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
                }

                // The transaction is completed before the lookup, so the new voucher is committed
                // before ObterPor queries for it.
                transacao.Complete();

                // The first line's Referencia3 takes precedence, and the header's Ref3Lancamento
                // is the fallback. The lookup also uses the first line's account and Referencia,
                // and only status "O" vouchers match.
                var ref3LancamentoAUtilizar = primeiraLinha.Referencia3 ?? preLancamentoContabil.Ref3Lancamento;
                var lancamentos = ObterPor(primeiraLinha.ContaContabil, primeiraLinha.Referencia,
                                           ref3LancamentoAUtilizar, "O");

                // Any earlier open voucher with the same keys also matches, so the highest batch
                // number is taken. For example, if batches 120 and 135 match, 135 is returned.
                var loteDoLancamento = lancamentos.OrderByDescending(p => p.NumeroLote).FirstOrDefault()?.NumeroLote;

                journalVoucher.ReleaseCom();

                return loteDoLancamento ?? 0;
            }
        }

        /// <summary>
        /// Each of the five cost-centre dimensions is written to the current line only when it is
        /// not blank. Blank dimensions leave the line's existing value untouched.
        /// </summary>
        private void AtribuirCentroDeCustoParaALinhaDoLancamento(SAPbobsCOM.JournalEntries journalEntry,
            PreLancamentoContabilLinha linha)
        {
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto))
                journalEntry.Lines.CostingCode = linha.CentroDeCusto;
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto2))
                journalEntry.Lines.CostingCode2 = linha.CentroDeCusto2;
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto3))
                journalEntry.Lines.CostingCode3 = linha.CentroDeCusto3;
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto4))
                journalEntry.Lines.CostingCode4 = linha.CentroDeCusto4;
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto5))
                journalEntry.Lines.CostingCode5 = linha.CentroDeCusto5;
        }
    }
}
